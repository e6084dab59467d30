/*
 * Base for property definitions that, after the normal property text, emit a companion public
 * string property for serialization. Subclasses supply only that property's get and set bodies.
 * Entries in listeAttribute are split by attribute type: DataMemberAttribute ones are placed on
 * the companion, while erstelleTextAttributeFeldOeffentlich returns only the
 * VomBenutzerAenderbarAttribute ones.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    public abstract class DefinitionEigenschaftMethodeMitSerialisierungsmethodeBasis : DefinitionEigenschaftMethodeBasis
    {
        /// <summary>
        /// Appended to the property name, so property Status gets the companion StatusSrl.
        /// </summary>
        private const string SUFFIXNAMESERIALISIERUNG = "Srl";

        public DefinitionEigenschaftMethodeMitSerialisierungsmethodeBasis(string typ, string eigenschaftName) : base(typ, eigenschaftName) { }

        private string erstelleNameEigenschaftSerialisierung()
        {
            return this.nameEigenschaft + SUFFIXNAMESERIALISIERUNG;
        }

        private string erstelleDatentypModifiziererEigenschaftSerialisierung()
        {
            return "public string";
        }

        private string erstelleEigenschaftenmethodeSerialisierung()
        {
            var attribut = erstelleTextAttribute(erstelleTextAttibuteFeldSerialisierung());
            // A newline is added only when attribute text exists, so without a DataMember entry no
            // blank line precedes the property.
            var attribute = String.IsNullOrEmpty(attribut) ? string.Empty : attribut + Environment.NewLine;

            // Produces one line such as public string StatusSrl{get{...}set{...}}.
            return attribute + erstelleDatentypModifiziererEigenschaftSerialisierung() + " " + erstelleNameEigenschaftSerialisierung() + "{get{" + erstelleEigenschaftenmethodeSerialisierungGet() + "}set{" + erstelleEigenschaftenmethodeSerialisierungSet() + "}}";
        }

        protected abstract string erstelleEigenschaftenmethodeSerialisierungGet();

        protected abstract string erstelleEigenschaftenmethodeSerialisierungSet();

        private IEnumerable<Tuple<string, Type>> erstelleTextAttibuteFeldSerialisierung()
        {
            return from x in this.listeAttribute where x.Item2 == typeof(DataMemberAttribute) select x;
        }

        public override string erstelleTextEigenschaftenmethode()
        {
            // The typed property comes first and the companion follows after one newline.
            return base.erstelleTextEigenschaftenmethode() + Environment.NewLine + erstelleEigenschaftenmethodeSerialisierung();
        }

        protected override IEnumerable<Tuple<string, Type>> erstelleTextAttributeFeldOeffentlich()
        {
            return from x in this.listeAttribute where x.Item2 == typeof(VomBenutzerAenderbarAttribute) select x;
        }
    }
}
