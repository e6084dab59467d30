/*
 * Holds one editable basal-rate cell tied to a Basalrate object: the display times, the value, the
 * source property name and a reference to the source object. Setting wert writes the new value
 * back by reflection into the source property named by eigenschaftName, so edits made through the
 * cell reach the Basalrate instance.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.Strukturen
{
    public struct struktBasalrate
    {
        #region Konstruktor

        /// <summary>
        /// The order matters here: basalrateOriginal and eigenschaftName must be set before wert,
        /// because the wert setter writes back and needs both.
        /// </summary>
        public struktBasalrate(string zeit, double w, string eigName, Basalrate basalrate, int schluesselMenue, string zeitAnzeige) : this()
        {
            uhrzeit = zeit;
            basalrateOriginal = basalrate;
            eigenschaftName = eigName;
            // True for names ending in "30", such as "basalrate0530".
            halbstundenWert = eigenschaftName.EndsWith("30") ? true : false;
            wert = w;
            kontextmenueSchluessel = schluesselMenue;
            uhrzeitAnzeige = zeitAnzeige;
        }

        #endregion

        #region Eigenschaften

        public string uhrzeit { get; set; }

        public string uhrzeitAnzeige { get; set; }

        /// <summary>
        /// In a struct copy, the setter still writes through to the shared Basalrate reference,
        /// while _wert changes only in that copy.
        /// </summary>
        public double wert
        {
            get
            {
                return _wert;
            }

            set
            {
                _wert = value;
                setzeBasalratenWert();
            }
        }

        public bool halbstundenWert { get => _halbstundenWert; set => _halbstundenWert = value; }

        public int kontextmenueSchluessel { get; set; }

        public string eigenschaftName { get; set; }

        public Basalrate basalrateOriginal { get; set; }

        #endregion

        #region Felder des Strukts

        double _wert;
        bool _halbstundenWert;

        #endregion

        /// <summary>
        /// Ändert den Basalratenwert in der Basalrateninstanz in Abhängigkeit von der Eigenschaft eigenschaftName
        /// </summary>
        private void setzeBasalratenWert()
        {
            // GetProperty returns null for an unknown name, and the call then throws; the property
            // must also accept a double.
            typeof(Basalrate).GetProperty(eigenschaftName).SetValue(basalrateOriginal, wert);
        }
    }
}
