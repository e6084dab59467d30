/*
 * Backs a postcode entry dialog that accepts a code only after checking it against the postcode
 * list of the given country. For Germany, a code missing from the list is rejected with a message,
 * and nearby codes are offered as suggestions. Picking a suggestion through PostleitzahlGewaehlt
 * copies its display text into the entry field. For any other country, every non-blank entry is
 * accepted.
 */
using System.Collections.Generic;

using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Allgemein.Funktionen;

namespace QuaroVio.Client.DialogFenster.ViewModels
{
    public class VmPostleitzahl : VmDialogFensterAuswahlBasis
    {
        #region Eigenschaften und Felder
        /// <summary>
        /// Loaded once per dialog for the country resolved from the LandFaul argument.
        /// </summary>
        private PostleitzahlenListe _lstPostleitzahlen;
        private Land _land;

        private string _postleitzahlEinrichtung;
        private List<Postleitzahl> _lstPostleitzahlenInDerNaehe;

        /// <summary>
        /// Gibt die PLZ-Eingabe zurück bzw. legt sie fest
        /// </summary>
        public string PostleitzahlEingabe
        {
            get { return _postleitzahlEinrichtung; }
            set
            {
                _postleitzahlEinrichtung = value;
                HinweisEigenschaftGeaendert(nameof(PostleitzahlEingabe));
            }
        }

        /// <summary>
        /// Gibt die zum Suchkriterium liegenden Postleitzahlen in der Nähe zurück bzw. legt sie fest
        /// </summary>
        public List<Postleitzahl> ListePostleitzahlenInDerNaehe
        {
            get { return _lstPostleitzahlenInDerNaehe; }
            set
            {
                _lstPostleitzahlenInDerNaehe = value;
                HinweisEigenschaftGeaendert(nameof(ListePostleitzahlenInDerNaehe));
            }
        }

        /// <summary>
        /// Nimmt die selektierte Postleitzahl auf
        /// </summary>
        public Postleitzahl PostleitzahlGewaehlt
        {
            // Write-only; a null selection leaves the entry unchanged.
            set
            {
                if (value != null)
                    PostleitzahlEingabe = value.PostleitzahlAnzeige;
            }
        }

        public string MeldungPostleitzahl
        {
            get { return _meldungPostleitzahl; }
            set
            {
                _meldungPostleitzahl = value;
                HinweisEigenschaftGeaendert(nameof(MeldungPostleitzahl));
            }
        }
        private string _meldungPostleitzahl = string.Empty;
        #endregion
        /// <summary>
        /// Erzeugt eine Instanz von ViewModel für die Postleitzahleingabe
        /// </summary>
        public VmPostleitzahl(string plz, LandFaul landFaul) : base()
        {
            PostleitzahlEingabe = plz;

            // The resolved country decides which codes are loaded and whether a code is checked
            // against them at all.
            _land = landFaul.holeLand();

            _lstPostleitzahlen = Postleitzahl.LadePostleitzahlen(_land);
        }

        private bool pruefePostleitzahl()
        {
            // Message and suggestions are cleared first, so results from an earlier check never
            // remain.
            MeldungPostleitzahl = string.Empty;
            ListePostleitzahlenInDerNaehe = null;

            // Blank input fails without a message.
            if (string.IsNullOrWhiteSpace(PostleitzahlEingabe))
            {
                return false;
            }

            if (Land.IstDeutschland(_land))
            {
                if (_lstPostleitzahlen.EnthaeltPostleitzahl(PostleitzahlEingabe))
                {
                    return true;
                }
                else
                {
                    string meldungsBasis = ladeZeichenKetten("wbMeldungPostleitzahlUngueltig");
                    // Suggestions are fetched only for an invalid German code. If any exist, a
                    // hint to pick one is appended on a new line; for example, two nearby codes
                    // give the two-line message, and none gives the base message alone.
                    ListePostleitzahlenInDerNaehe = _lstPostleitzahlen.HolePostleitzahlenInDerNaehe(PostleitzahlEingabe);

                    if (ListePostleitzahlenInDerNaehe.Count > 0)
                    {
                        MeldungPostleitzahl = meldungsBasis + "\r\n" + ladeZeichenKetten("wbMeldungPostleitzahlAuswahl");
                    }
                    else
                    {
                        MeldungPostleitzahl = meldungsBasis;
                    }

                    return false;
                }
            }
            else
            {
                // Codes for other countries are accepted without a list check.
                return true;
            }
        }

        #region Routinen

        /// <summary>
        /// Führt die Auswahl aus
        /// </summary>
        protected override void auswaehlen()
        {
            // When the check fails, dialogErgebnis stays unchanged and MeldungPostleitzahl
            // explains why.
            if (pruefePostleitzahl())
            {
                dialogErgebnis = true;
            }
        }

        protected override bool kannAusgewaehltWerden()
        {
            // Requires only non-blank input; whether the code is valid is decided in auswaehlen.
            return !string.IsNullOrWhiteSpace(PostleitzahlEingabe);
        }

        #endregion
    }
}
