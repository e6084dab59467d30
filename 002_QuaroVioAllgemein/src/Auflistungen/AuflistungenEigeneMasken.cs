/*
 * Holds two data-contract enums, one for the control kinds of a self-built mask and one for the
 * option kinds of a control. Both are serialized through their lower-case EnumMember strings
 * rather than their numbers.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenEigeneMasken
    {
        public AuflistungenEigeneMasken()
        {
        }

        /// <summary>
        /// Control kinds start at 1; 0 is the blank element without a kind; wire strings are stored text.
        /// </summary>
        [DataContract]
        public enum artSteuerelementEigeneMaske
        {
            [EnumMember(Value = "blanko")]
            blanko = 0,
            /// <summary>
            /// The explicit 1 makes the rest follow in order: freitextKurz 2, datum 3, auswahlliste
            /// 4, checkbox 5, freitextLang 6, rechenfeld 7.
            /// </summary>
            [EnumMember(Value = "zahl")]
            zahl = 1,
            [EnumMember(Value = "textkurz")]
            freitextKurz,
            [EnumMember(Value = "datum")]
            datum,
            [EnumMember(Value = "auswahl")]
            auswahlliste,
            [EnumMember(Value = "checkbox")]
            checkbox,
            [EnumMember(Value = "textlang")]
            freitextLang,
            [EnumMember(Value = "rechenfeld")]
            rechenfeld,
        }

        /// <summary>
        /// Implicit values berechnung 0, einheit 1 and optionen 2; the stored form is the string.
        /// </summary>
        [DataContract]
        public enum artEigenschaftOption
        {
            [EnumMember(Value = "berechnung")]
            berechnung,
            [EnumMember(Value = "einheit")]
            einheit,
            [EnumMember(Value = "optionen")]
            optionen,
        }
    }
}
