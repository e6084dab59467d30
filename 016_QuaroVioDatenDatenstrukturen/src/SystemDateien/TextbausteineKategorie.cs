/*
 * Defines a text block category as an AuswahlOption read from the
 * Textbausteine.TextbausteineKategorien XML resource through DatenbehaelterXml. Each option
 * carries an enum value, kategorieAuflistung, derived by casting its schluessel. ladeListe and
 * holeOption(string) set that enum after loading, and the list helpers build on ladeListe to sort
 * by long name or to drop the SPEICHERWERTALLE entry. Each call reloads from the XML; nothing is
 * cached here.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using QuaroVio.Daten.BasisDatenzugriff.Datenzugriff;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [DataContract(Name = "option", Namespace = "")]
    public class TextbausteineKategorie : AuswahlOption
    {
        private AuflistungenEingabemasken.TextbausteineKategorie _kategorieAuflistung;
        [AuswahlOptionAuflistung]
        public AuflistungenEingabemasken.TextbausteineKategorie kategorieAuflistung
        {
            get { return _kategorieAuflistung; }
            set { _kategorieAuflistung = value; HinweisEigenschaftGeaendert("kategorieAuflistung"); }
        }

        /// <summary>
        /// Holds a list of text blocks attached to the category. No code in this class fills it.
        /// </summary>
        private TextbausteinListe _lstTextbausteine;
        public TextbausteinListe lstTextbausteine
        {
            get { return _lstTextbausteine; }
            set { _lstTextbausteine = value; HinweisEigenschaftGeaendert("lstTextbausteine"); }
        }

        public static TextbausteineKategorieListe ladeListe()
        {
            DatenbehaelterBasis<TextbausteineKategorieListe, TextbausteineKategorie> db = new DatenbehaelterXml<TextbausteineKategorieListe, TextbausteineKategorie> { xmlDatei = "Textbausteine.TextbausteineKategorien" };
            TextbausteineKategorieListe katListe = db.ladeListe();

            foreach (TextbausteineKategorie pKat in katListe)
            {
                // The cast does not check the key, so a schluessel with no matching enum member
                // yields an undefined enum value rather than an error.
                pKat.kategorieAuflistung = (AuflistungenEingabemasken.TextbausteineKategorie) pKat.schluessel;
            }

            return katListe;
        }

        public static TextbausteineKategorieListe ladeListeKategorienAlphabetisch()
        {
            TextbausteineKategorieListe lst = TextbausteineKategorie.ladeListe();
            if(lst != null)
            {
                lst.SortiereAlphabetisch();
            }

            return lst;
        }

        private const string SPEICHERWERTALLE = "";
        public static TextbausteineKategorieListe ladeListeNurKategorien()
        {
            TextbausteineKategorieListe lst = TextbausteineKategorie.ladeListe();
            // Removes the first entry whose speicherWert equals SPEICHERWERTALLE. If there is no
            // such entry, Remove receives null and the list stays unchanged.
            lst.entferneEintrag(SPEICHERWERTALLE);

            return lst;
        }

        public static TextbausteineKategorie holeOption(string wertSpeicherung)
        {
            // Selects the option by its stored value and also sets kategorieAuflistung, as
            // ladeListe does.
            DatenbehaelterBasis<TextbausteineKategorieListe, TextbausteineKategorie> db = new DatenbehaelterXml<TextbausteineKategorieListe, TextbausteineKategorie> { xmlDatei = "Textbausteine.TextbausteineKategorien", predictorElement = x => x.speicherWert == wertSpeicherung };
            TextbausteineKategorie kat = db.ladeDatensatz();
            kat.kategorieAuflistung = (AuflistungenEingabemasken.TextbausteineKategorie) kat.schluessel;

            return kat;
        }

        /// <summary>
        /// Matches by casting the enum to its key. Unlike the string overload, it does not set
        /// kategorieAuflistung itself.
        /// </summary>
        public static TextbausteineKategorie holeOption(AuflistungenEingabemasken.TextbausteineKategorie wertAuflistung)
        {
            DatenbehaelterBasis<TextbausteineKategorieListe, TextbausteineKategorie> db = new DatenbehaelterXml<TextbausteineKategorieListe, TextbausteineKategorie> { xmlDatei = "Textbausteine.TextbausteineKategorien", predictorElement = x => x.schluessel == (int) wertAuflistung };
            return db.ladeDatensatz();
        }
    }
}
