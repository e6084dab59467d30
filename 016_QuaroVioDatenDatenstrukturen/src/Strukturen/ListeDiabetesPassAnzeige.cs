/*
 * Holds the display entries of one diabetes passport column. It is filled either with field
 * labels, through fuegeHinzu(ArtPassFelderListe), which also marks the list as a label column, or
 * with one quarter's values, through fuegeHinzu(PassWerteListe), which records the quarter and
 * whether any value text exists. Views read the entries through the per-interval properties, each
 * of which filters by artZeitraum and orders by reihenfolge, so the order of adding does not
 * decide the display order.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.DiabetesPass;
using System.Collections.Generic;
using System.Linq;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenDiabetespass;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public class ListeDiabetesPassAnzeige : List<struktDiabetesPassAnzeige>
    {
        #region Felder

        private bool _istAnzeigeBeschriftung;
        private int _quartal;
        private Allgemein.BasisKlassen.AngabeGroesse _abstandOben;
        private bool _sindWerteVorhanden;

        #endregion

        #region Eigenschaften

        public bool istAnzeigeBeschriftung { get => _istAnzeigeBeschriftung; set => _istAnzeigeBeschriftung = value; }

        /// <summary>
        /// These three only test whether an entry of the interval exists, whether or not its text
        /// is empty.
        /// </summary>
        public bool werteJedesJahrVorhanden { get => pruefeListeWerteZeitraumVorhanden(artZeitraum.jahr); }
        public bool werteAlle2JahreVorhanden { get => pruefeListeWerteZeitraumVorhanden(artZeitraum.alle2jahre); }
        public bool werteAlle1Bis2JahreVorhanden { get => pruefeListeWerteZeitraumVorhanden(artZeitraum.alle1bis2Jahre); }

        /// <summary>
        /// Each read runs the query again and returns a new list, so changing the returned list
        /// leaves this one untouched.
        /// </summary>
        public List<struktDiabetesPassAnzeige> listeQuartal { get => filterPassliste(artZeitraum.quartal); }
        public List<struktDiabetesPassAnzeige> listeJahr { get => filterPassliste(artZeitraum.jahr); }
        public List<struktDiabetesPassAnzeige> listeAlle1Bis2Jahre { get => filterPassliste(artZeitraum.alle1bis2Jahre); }
        public List<struktDiabetesPassAnzeige> liste2Jahre { get => filterPassliste(artZeitraum.alle2jahre); }


        /// <summary>
        /// Unlike the werte...Vorhanden properties, this looks for a non-empty display text across
        /// all entries.
        /// </summary>
        public bool werteVorhanden { get => this.Any(x => !string.IsNullOrEmpty(x.anzeige)); }
        /// <summary>
        /// The resource key is built from the stored quarter; for example, quartal 3 gives
        /// "wbQuartal3". Until a value list has been added, _quartal is 0.
        /// </summary>
        public string anzeigeQuartal { get => SprachDateien.ladeZeichenKetten("wbQuartal" + _quartal); }
        public int quartal { get => _quartal; }

        public Allgemein.BasisKlassen.AngabeGroesse abstandOben { get => _abstandOben; set => _abstandOben = value; }
        public bool SindWerteVorhanden { get => _sindWerteVorhanden; set => _sindWerteVorhanden = value; }

        #endregion

        #region Konstruktor

        public ListeDiabetesPassAnzeige(string abstandOben)
        {
            this.abstandOben = new Allgemein.BasisKlassen.AngabeGroesse(abstandOben);
        }

        #endregion


        #region Methoden

        #region public Methoden

        /// <summary>
        /// OrderBy is a stable sort, so entries with equal reihenfolge keep their insertion order.
        /// </summary>
        public List<struktDiabetesPassAnzeige> filterPassliste(artZeitraum zeitraum)
        {
            return this
                .Where(x => x.zeitraumArt == zeitraum)
                .OrderBy(x => x.reihenfolge)
                .ToList();
        }

        public void fuegeHinzu(ArtPassFelderListe felderListe)
        {
            istAnzeigeBeschriftung = true;
            felderListe.ForEach(x =>
            {
                fuegeHinzu(x.passFeld.bezeichnungLang, x.passFeld.bezeichnungKurz, x.reihenfolge, x.zeitraumArt, x.abstandOben);
            });
        }

        public void fuegeHinzu(PassWerteListe werteListe)
        {
            // First() throws InvalidOperationException on an empty value list, before any entry is
            // added.
            _quartal = werteListe.First().quartal;
            werteListe.ForEach(x =>
            {
                // The value text is used as both the long and the short display.
                fuegeHinzu(x.wert, x.wert, x.reihenfolge, x.zeitraumArt, x.abstandOben);
            });

            // This is a snapshot taken after adding. Later additions do not update
            // SindWerteVorhanden, whereas werteVorhanden is recomputed on every read.
            SindWerteVorhanden = werteVorhanden;
        }

        #endregion

        #region private Methoden

        private void fuegeHinzu(string anzeige, string anzeigeKurz, int reihenfolge, artZeitraum zeitraum, string abstandOben)
        {
            Add(new struktDiabetesPassAnzeige(anzeige, anzeigeKurz, reihenfolge, zeitraum, abstandOben));
        }

        private bool pruefeListeWerteZeitraumVorhanden(artZeitraum zeitraumArt)
        {
            return this.Any(x => x.zeitraumArt == zeitraumArt);
        }

        #endregion

        #endregion

    }
}
