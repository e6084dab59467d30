/*
 * Compiles class source texts into an assembly with the CodeDOM C# provider, using compiler
 * parameters that the subclass supplies. The texts come from the held class definition unless they
 * are passed in directly.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Reflection;

namespace QuaroVio.Allgemein.Funktionen.Klassenfabrik
{
    public abstract class KlassenfabrikBasis
    {
        private DefinitionKlasseBasis _definitionKlasse;

        public DefinitionKlasseBasis definitionKlasse { get => _definitionKlasse; private set => _definitionKlasse = value; }



        public KlassenfabrikBasis(DefinitionKlasseBasis klassenDefinition)
        {
            definitionKlasse = klassenDefinition;

        }

        public Assembly erstelleAssemblyAusKlassendefinition()
        {
            return erstelleAssemblyAusKlassendefinition(definitionKlasse.erstelleKlassendefinitionAlsText());
        }

        public Assembly erstelleAssemblyAusKlassendefinition(string[] texteKlassendefinition)
        {
            CompilerParameters compilerParameter = erstelleCompilerParameter();

            // Each array element is compiled as its own source unit into a single assembly.
            CompilerResults resultate = new CSharpCodeProvider().CompileAssemblyFromSource(compilerParameter, texteKlassendefinition);

            // Errors and warnings are only traced, with their text and file name; nothing here
            // stops on them.
            foreach (CompilerError ce in resultate.Errors)
            {
                Trace.WriteLine(ce.ErrorText);
                Trace.WriteLine(ce.FileName);
            }
            return resultate.CompiledAssembly;
        }


        protected abstract CompilerParameters erstelleCompilerParameter();

    }
}
