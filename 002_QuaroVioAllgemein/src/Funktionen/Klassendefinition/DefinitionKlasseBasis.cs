/*
 * Produces the source texts of a generated class from an IKlassendefinition. Each of its template
 * files is loaded, and its $key$ markers are replaced by values from a table of named text
 * builders. The constructor fixes the order: it fetches the property definitions, runs the
 * calculation hook, then builds the replacement table. Overrides of both virtual steps therefore
 * run before any derived constructor body.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QuaroVio.Allgemein.Funktionen.Klassendefinition
{
    public abstract class DefinitionKlasseBasis
    {

        
        public Type typBasisKlasse
        {
            get => _typBasisKlasse;
            set => _typBasisKlasse = value;
        }
        public string nameKlasse
        {
            get => _nameKlasse;
            set => _nameKlasse = value;
        }
        public List<string> verwendeteUsingReferenzen
        {
            get => _verwendeteUsingReferenzen;
            set => _verwendeteUsingReferenzen = value;
        }
        public List<DefinitionEigenschaftMethodeBasis> eigenschaftenMethoden { get => _eigenschaftenMethoden; set => _eigenschaftenMethoden = value; }
        public List<string> sonstigeMethoden { get => _sonstigeMethoden; set => _sonstigeMethoden = value; }

        private Type _typBasisKlasse;
        private string _nameKlasse;
        private List<string> _verwendeteUsingReferenzen;

        private List<DefinitionEigenschaftMethodeBasis> _eigenschaftenMethoden;
        private List<string> _sonstigeMethoden;

        protected IKlassendefinition klassendefinition;
        /// <summary>
        /// Maps marker names, without dollar signs, to functions. Each function is invoked once per
        /// template, so values are built on demand.
        /// </summary>
        protected Dictionary<string, Func<string>> _ersetzungen;

        public DefinitionKlasseBasis(IKlassendefinition Klassendefinition)
        {
            klassendefinition = Klassendefinition;
            this.eigenschaftenMethoden = klassendefinition.ErstelleListeEigenschaftenMethoden();
            this.setzeEigenschaftTeilBerechnung();

            _ersetzungen = erstelleDictionaryErsetzungen();
        }

        public string[] erstelleKlassendefinitionAlsText()
        {
            List<string> zeilen = new List<string>();
            // Returns one string per template file, in the order of QuellDateien.
            foreach (DefinitionKlasseQuelldatei normKlasse in klassendefinition.QuellDateien)
            {
                string erstelleKlasse = ersetzeVariablenInQuelldatei(normKlasse);
                zeilen.Add(erstelleKlasse);
            }
            return zeilen.ToArray();
        }





        private string ersetzeVariablenInQuelldatei(DefinitionKlasseQuelldatei quellDatei)
        {
            string quellcode = quellDatei.erstelleKlassendefinitionAusQuelldatei();
            foreach (KeyValuePair<string, Func<string>> kvPaar in _ersetzungen)
            {
                // Replacement is ordinal and case-sensitive, so a template must spell markers
                // exactly, e.g. "$nametabelle$" becomes the table name. The $nameklasse$ marker
                // was already replaced while loading.
                quellcode = quellcode.Replace($"${kvPaar.Key}$", kvPaar.Value.Invoke());
            }

            return quellcode;
        }
    

        private string erstelleNameTabelle()
        {
            return klassendefinition.NameTabelle;
        }

        public string[] erstelleListeBenoetigteVerweise()
        {
            // A name like "System.Data" becomes "System.Data.dll" and is kept only if such a file
            // exists relative to the current working directory.
            return this.klassendefinition.BasisKlasse.Assembly.GetReferencedAssemblies()
                .Select(x => x.Name + ".dll")
                .Where(y => File.Exists(y)).ToArray();
        }

        /// <summary>
        /// Derived classes can add markers by extending this table; if a key is set twice, the
        /// later function wins.
        /// </summary>
        protected virtual Dictionary<string, Func<string>> erstelleDictionaryErsetzungen()
        {
            Dictionary<string, Func<string>> ersetzungen = new Dictionary<string, Func<string>>();

            ersetzungen["eigenschaftenmethoden"] = this.erstelleEigenschaftenmethoden;
            ersetzungen["nametabelle"] = this.erstelleNameTabelle;

            return ersetzungen;
        }

        protected abstract string erstelleEigenschaftenmethoden();

        protected virtual void setzeEigenschaftTeilBerechnung() { }

    }
}
