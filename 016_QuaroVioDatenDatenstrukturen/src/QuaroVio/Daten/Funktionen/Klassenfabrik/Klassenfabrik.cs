/*
 * Supplies the compiler settings used to build a class definition into an assembly held in memory,
 * not written out as an executable. References come in a fixed order: first the ones the
 * definition lists, then a fixed set of framework, application and Prism assemblies, and last the
 * assembly that contains this factory.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Allgemein.Funktionen.Klassenfabrik;
using System.CodeDom.Compiler;

namespace QuaroVio.Daten.Funktionen.Klassenfabrik
{
    public class Klassenfabrik : KlassenfabrikBasis
    {
        public Klassenfabrik(DefinitionKlasseBasis klassenDefinition) : base(klassenDefinition)
        {
        }

        /// <summary>
        /// The definition's own references are added before the fixed names. Generated code can
        /// therefore use types from the libraries the definition declares, from the listed
        /// framework and client assemblies, and from this assembly.
        /// </summary>
        protected override CompilerParameters erstelleCompilerParameter()
        {
            CompilerParameters parameter = new CompilerParameters() { GenerateInMemory = true, GenerateExecutable = false };
            parameter.ReferencedAssemblies.AddRange(definitionKlasse.erstelleListeBenoetigteVerweise());
            parameter.ReferencedAssemblies.Add("System.dll");
            parameter.ReferencedAssemblies.Add("System.Core.dll");
            parameter.ReferencedAssemblies.Add("System.Linq.dll");
            parameter.ReferencedAssemblies.Add("System.Runtime.dll");
            parameter.ReferencedAssemblies.Add("System.Runtime.Serialization.dll");
            parameter.ReferencedAssemblies.Add("System.Windows.dll");
            parameter.ReferencedAssemblies.Add("System.Xml.dll");
            parameter.ReferencedAssemblies.Add("System.Xml.Serialization.dll");
            parameter.ReferencedAssemblies.Add("Module/QuaroVio.Client.Patient.dll");
            parameter.ReferencedAssemblies.Add("QuaroVio.Client.Allgemein.dll");
            parameter.ReferencedAssemblies.Add("Prism.WPF.dll");
            // ManifestModule.Name gives the file name of this assembly's main module, so generated
            // classes can use the data types declared here.
            parameter.ReferencedAssemblies.Add(GetType().Assembly.ManifestModule.Name);
            return parameter;
        }
    }
}
