/*
 * Holds one display cell of the diabetes passport: long and short text, interval type, sort
 * position and top spacing. The spacing is stored as AngabeGroesse and also exposed as text
 * through abstandObenSrl, which converts in both directions. The constructor sets the spacing
 * through that text form.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public struct struktDiabetesPassAnzeige
    {
        #region Felder

        private string _anzeige;
        private string _anzeigeKurz;
        private AuflistungenDiabetespass.artZeitraum _zeitraumArt;
        private int _reihenfolge;
        private AngabeGroesse _abstandOben;

        #endregion

        #region Eigenschaften

        public string anzeige { get => _anzeige; set => _anzeige = value; }
        public string anzeigeKurz { get => _anzeigeKurz; set => _anzeigeKurz = value; }
        public AuflistungenDiabetespass.artZeitraum zeitraumArt { get => _zeitraumArt; set => _zeitraumArt = value; }
        public int reihenfolge { get => _reihenfolge; set => _reihenfolge = value; }

        /// <summary>
        /// The getter renders the stored AngabeGroesse through holeGroesse, and the setter parses
        /// the text into a new AngabeGroesse.
        /// </summary>
        public string abstandObenSrl
        {
            get
            {
                return AngabeGroesse.holeGroesse(abstandOben);
            }

            set
            {
                abstandOben = new AngabeGroesse(value);
            }
        }
        public AngabeGroesse abstandOben { get => _abstandOben; set => _abstandOben = value; }

        #endregion

        /// <summary>
        /// Chaining to this() zeroes every field first, which a struct constructor needs before it
        /// may call property setters.
        /// </summary>
        public struktDiabetesPassAnzeige(string Anzeige, string AnzeigeKurz, int Reihenfolge, AuflistungenDiabetespass.artZeitraum zeitraum, string abstandoben) : this()
        {
            anzeige = Anzeige;
            anzeigeKurz = AnzeigeKurz;
            reihenfolge = Reihenfolge;
            zeitraumArt = zeitraum;
            abstandObenSrl = abstandoben;
        }
    }
}
