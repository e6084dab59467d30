/*
 * Generates C# source text for a selection-option property: a view-model list field with its
 * accessor, plus get and set bodies for the string serialization property built by the base class.
 */
using System;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    public class DefinitionEigenschaftMethodeAuswahlOption : DefinitionEigenschaftMethodeMitSerialisierungsmethodeBasis
    {
        public DefinitionEigenschaftMethodeAuswahlOption(string typ, string eigenschaftName) : base(typ, eigenschaftName) { }

        /// <summary>
        /// Joins two generated lines with a newline; for datentyp Farbe this yields a private
        /// readonly FarbeListe _listeFarbe = Farbe.ladeListe(); field and a public listeFarbe
        /// getter returning it.
        /// </summary>
        public string erstelleAuswahlListeFuerViewModel()
        {
            return erstelleAuswahlListeFuerViewModelPrivatesFeld() + Environment.NewLine + erstellAuswahlListeFuerViewModelOeffentlichesFeld();
        }

        private string erstelleAuswahlListeFuerViewModelPrivatesFeld()
        {
            return "private readonly " + this.datentyp + "Liste _liste" + this.datentyp + " = " + this.datentyp + ".ladeListe();";
        }

        private string erstellAuswahlListeFuerViewModelOeffentlichesFeld()
        {
            return "public " + this.datentyp + "Liste liste" + this.datentyp + " { get{ return this._liste" + this.datentyp + ";} }";
        }

        protected override string erstelleEigenschaftenmethodeSerialisierungGet()
        {
            // Body placed inside get{...} of the Srl property; it passes the typed property to
            // AuswahlOption.holeAuswahlSpeicherWert.
            return "return AuswahlOption.holeAuswahlSpeicherWert(this." + this.nameEigenschaft + ");";
        }

        protected override string erstelleEigenschaftenmethodeSerialisierungSet()
        {
            // value is the string given to the generated setter; the datentyp.holeOption result is
            // assigned back to the typed property.
            return "this." + this.nameEigenschaft + " = " + this.datentyp + ".holeOption(value);";
        }
    }
}
