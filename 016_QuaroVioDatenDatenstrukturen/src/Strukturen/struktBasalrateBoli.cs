using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    /// <summary>
    /// Struktur zur Parameterübergabe an den BasalrateBoliZeigeController
    /// </summary>
    public struct struktBasalrateBoli
    {
        #region Felder

        private BasalrateListe _listeBasalrate;
        private int _boli;
        private Basalrate _basalrate;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Liste mit den BasalrateWerten
        /// </summary>
        public BasalrateListe listeBasalrate { get => _listeBasalrate; set => _listeBasalrate = value; }

        /// <summary>
        /// BolusWert
        /// </summary>
        public int boli { get => _boli; set => _boli = value; }

        /// <summary>
        /// Basalrate-Datensatz
        /// </summary>
        public Basalrate basalrate { get => _basalrate; set => _basalrate = value; }

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="basrate">BasalrateListe</param>
        /// <param name="Boli">Bolus</param>
        public struktBasalrateBoli(BasalrateListe basrate, int Boli) : this()
        {
            listeBasalrate = basrate;
            boli = Boli;
            basalrate = new Basalrate();
        }
    }
}
