/*
 * Builds the C# source text of one property for a generated class: an optional private backing
 * field plus a public property with attribute lines, getter and setter. The constructor derives
 * the property name from the given database name and queues two attribute lines. Callers then set
 * the access kind, the optional getter expression, the override flag and the calculation methods
 * before asking for the text. Example: type "int" and name "Alter" produce "private int
 * _AlterEigenschaft;" and a property "AlterEigenschaft" whose data member name is "alter".
 */
using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Funktionen.Klassendefinition
{
    public abstract class DefinitionEigenschaftMethodeBasis
    {
        /// <summary>
        /// Raw name as passed in. Its lower-case form becomes the DataMember name, while the
        /// property name carries the "Eigenschaft" suffix.
        /// </summary>
        protected string _nameEigenschaftDatenbank;
        private string _datentyp;
        private string _nameEigenschaft;
        private List<Tuple<string, Type>> _listeAttribute = new List<Tuple<string, Type>>();
        private AuflistungenDefinitionEigenschaftenmethode.artZugriffEigenschaftenmethode _zugriffsmethodeArt;
        private bool _ueberschreibtEigenschaftenMethode;
        private string _wertFuerGet = string.Empty;
        private List<string> _listeBerechnungsmethoden = new List<string>();

        public string datentyp { get => _datentyp; set => _datentyp = value; }
        public string nameEigenschaft { get => _nameEigenschaft; set => _nameEigenschaft = value; }
        public List<Tuple<string, Type>> listeAttribute { get => _listeAttribute; set => _listeAttribute = value; }
        public AuflistungenDefinitionEigenschaftenmethode.artZugriffEigenschaftenmethode zugriffsmethodeArt { get => _zugriffsmethodeArt; set => _zugriffsmethodeArt = value; }
        public bool ueberschreibtEigenschaftenMethode { get => _ueberschreibtEigenschaftenMethode; set => _ueberschreibtEigenschaftenMethode = value; }
        public string wertFuerGet { get => _wertFuerGet; set => _wertFuerGet = value; }
        public List<string> listeBerechnungsmethoden { get => _listeBerechnungsmethoden; set => _listeBerechnungsmethoden = value; }


        public DefinitionEigenschaftMethodeBasis(string typ, string eigenschaftName)
        {
            datentyp = typ;
            _nameEigenschaftDatenbank = eigenschaftName;
            nameEigenschaft = eigenschaftName + "Eigenschaft";

            // Both attribute lines are added for every instance; subclasses can narrow what the
            // public property shows by overriding erstelleTextAttributeFeldOeffentlich.
            erstelleDataMemberAttribute();
            erstelleVomBenutzerAenderbarAttribute();
        }

        private void erstelleDataMemberAttribute()
        {
            listeAttribute.Add(new Tuple<string, Type>($"[DataMemberAttribute(Name = \"{this._nameEigenschaftDatenbank.ToLower()}\")]", typeof(DataMemberAttribute)));
        }

        private void erstelleVomBenutzerAenderbarAttribute()
        {
            listeAttribute.Add(new Tuple<string, Type>($"[VomBenutzerAenderbarAttribute]", typeof(VomBenutzerAenderbarAttribute)));
        }


        public virtual string erstelleTextEigenschaftenmethode()
        {
            // For nurGet the field part is empty, so the result starts with a blank line.
            return string.Join(Environment.NewLine, new string[] { erstelleTextPrivatesFeld(), erstelleOeffentlichesFeld() });

        }

        public void fuegeMethodeBerechnungHinzu(string methodeBerechnung)
        {
            listeBerechnungsmethoden.Add(methodeBerechnung);
        }

        private string erstelleTextPrivatesFeld()
        {
            if (zugriffsmethodeArt == AuflistungenDefinitionEigenschaftenmethode.artZugriffEigenschaftenmethode.nurGet)
            {
                return string.Empty;
            }
            return "private " + datentyp + " _" + nameEigenschaft + ";";
        }

        protected string erstelleTextAttribute(IEnumerable<Tuple<string, Type>> listeAttribute)
        {
            return this.listeAttribute != null ?
                string.Join(Environment.NewLine,
                    listeAttribute.Select(x => x.Item1)) :
                string.Empty;
        }

        private string erstelleOeffentlichesFeld()
        {

            string textAttribute = this.erstelleTextAttribute(this.erstelleTextAttributeFeldOeffentlich());
            string trennzeichenNeueZeile = string.IsNullOrEmpty(textAttribute) ? string.Empty : textAttribute + Environment.NewLine;

            // Attribute lines, if any, stand on their own lines before the one-line property, e.g.
            // "public override int AlterEigenschaft{get{...}set{...}}" when the override flag is
            // set.
            return trennzeichenNeueZeile + erstelleZugriffOeffentlichesFeld() + datentyp + " " + nameEigenschaft + "{" + erstelleGet() + erstelleSet() + "}";
        }

        protected virtual IEnumerable<Tuple<string, Type>> erstelleTextAttributeFeldOeffentlich()
        {
            return this.listeAttribute;
        }

        private string erstelleZugriffOeffentlichesFeld()
        {
            return "public " + (ueberschreibtEigenschaftenMethode ? "override " : string.Empty);
        }

        private string erstelleGet()
        {
            if (zugriffsmethodeArt == AuflistungenDefinitionEigenschaftenmethode.artZugriffEigenschaftenmethode.nurSet)
            {
                return string.Empty;
            }
            // nurSet yields a property with only a setter. Otherwise the getter returns
            // wertFuerGet if it is set, else the backing field. Under nurGet no field is emitted,
            // so the getter only compiles when wertFuerGet supplies an expression.
            return $"get{{return {erstelleWertGet()};}}";
        }

        private string erstelleWertGet()
        {
            if (!string.IsNullOrEmpty(wertFuerGet))
            {
                return wertFuerGet;
            }

            return "this._" + nameEigenschaft;
        }

        private string erstelleSet()
        {
            if (zugriffsmethodeArt == AuflistungenDefinitionEigenschaftenmethode.artZugriffEigenschaftenmethode.nurGet)
            {
                return string.Empty;
            }
            // The generated setter stores the value, then calls each calculation method, then
            // HinweisEigenschaftGeaendert with the property name. The generated class must
            // therefore provide that method, and the calculations already see the new value.
            return $"set{{this._{nameEigenschaft}=value; \n{erstelleAufrufMethodenBerechnung()} \nthis.HinweisEigenschaftGeaendert(\"{nameEigenschaft}\");}}";
        }

        private string erstelleAufrufMethodenBerechnung()
        {
            // Duplicates are dropped and first-seen order is kept: ["A","B","A"] yields "A();\n"
            // and "B();\n" joined by a line break. An empty list yields an empty string.
            return string.Join(Environment.NewLine,
                listeBerechnungsmethoden.Distinct().Select(x => x + "();\n"));
        }
    }
}
