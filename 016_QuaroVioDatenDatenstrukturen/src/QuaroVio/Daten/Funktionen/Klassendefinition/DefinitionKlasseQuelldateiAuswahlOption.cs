/*
 * Source file definition that also fills in selection options: after the base replacements, every
 * "$optionen$" placeholder is replaced by optionenFuerAuswahl.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    public class DefinitionKlasseQuelldateiAuswahlOption : DefinitionKlasseQuelldatei
    {
        #region Eigenschaften
        private string _optionenFuerAuswahl;
        public string optionenFuerAuswahl
        { 
            get => _optionenFuerAuswahl; 
            set => _optionenFuerAuswahl = value; 
        }
        #endregion

        #region Konstruktor
        public DefinitionKlasseQuelldateiAuswahlOption(string quellPfad, string klassenname, string optionen) : base(quellPfad, klassenname)
        {
            optionenFuerAuswahl = optionen;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// The base replacement runs first, so a placeholder inserted by it is still replaced. A
        /// null option string simply removes the placeholder, because String.Replace treats null as
        /// empty.
        /// </summary>
        protected override string ersetzeTextinQuellDatei(string textQuelldatei)
        {
            return base.ersetzeTextinQuellDatei(textQuelldatei).Replace("$optionen$", optionenFuerAuswahl);
        }
        #endregion 
    }
}
