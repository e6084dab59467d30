/*
 * Holds result codes for error counts and for copying and saving files. KeinFehler is 0 in each
 * enum, so a default means no error. PfadZuLang is the only member with a wb key.
 */
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;

namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenFehler
    {
        public AuflistungenFehler()
        {
        }

        public enum AnzahlFehler
        {
            KeinFehler,
            NurFehler,
            FehlerUndErfolg,
        }

        /// <summary>
        /// The first three members match FehlerDateiSpeichern in name, value and wb key;
        /// OriginalNichtVorhanden, value 3, exists only here.
        /// </summary>
        public enum FehlerDateiKopieren
        {
            KeinFehler,
            UnbekannterFehler,
            [Woerterbucheintrag("wbMeldungPfadMaxLaengeUeberschritten")]
            PfadZuLang,
            OriginalNichtVorhanden,
        }

        public enum FehlerDateiSpeichern
        {
            KeinFehler,
            UnbekannterFehler,
            [Woerterbucheintrag("wbMeldungPfadMaxLaengeUeberschritten")]
            PfadZuLang,
        }
    }
}
