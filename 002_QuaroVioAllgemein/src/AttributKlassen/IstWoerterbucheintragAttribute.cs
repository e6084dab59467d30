using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
    /// <summary>
    /// die mit dieser Eigenschaft gekennzeichneten Eigenschaften der Klasse werden von diesem Feld übernommen.
    /// Der Text wird in das Wörterbuch aufgenommen. Zum Einsatz kommt dies in Berichten für Eigenschaften, die eine Untereigenschaft enthalten.
    /// Z. B. Mikroalbumin-Klasse enthält Anteile für Art und Proben, die im Bericht dann bei der Mikroalbuminausgabe an die erste Stelle gesetzt
    /// werden sollen.
    /// </summary>
    [AttributeUsage (AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
    public class IstWoerterbucheintragAttribute : Attribute
    {
        private string _eigenschaftUebersetzung;
        
        public string eigenschaftUebersetzung
        {
            get { return _eigenschaftUebersetzung; }
            set { _eigenschaftUebersetzung = value; }
        }

        private string _zeichenKonkatenation;

        public string zeichenKonkatenation
        {
            get { return _zeichenKonkatenation; }
            set { _zeichenKonkatenation = value; }
        }

        private int _reihenfolgeVerarbeitung;

        /// <summary>
        /// gibt an, in welcher Reihenfolge die Eigenschaften bei der Verarbeitung aufbereitet werden sollen um die Reihenfolge herzustellen.
        /// </summary>
        public int reiheinfolgeVerarbeitung
        {
            get { return _reihenfolgeVerarbeitung; }
            set { _reihenfolgeVerarbeitung = value; }
        }

        /// <summary>
        /// Passes null as the concatenation string, so readers must handle a null
        /// zeichenKonkatenation.
        /// </summary>
        public IstWoerterbucheintragAttribute(string eigenschaftFuerUebersetzung, int reihenfolge) 
            :this (eigenschaftFuerUebersetzung, reihenfolge, null)
        {
        }

        public IstWoerterbucheintragAttribute(string eigenschaftFuerUebersetzung, int reihenfolge, string konkatenationZeichenkette)
        {
            eigenschaftUebersetzung = eigenschaftFuerUebersetzung;
            reiheinfolgeVerarbeitung = reihenfolge;
            zeichenKonkatenation = konkatenationZeichenkette;
        }
    }
}
