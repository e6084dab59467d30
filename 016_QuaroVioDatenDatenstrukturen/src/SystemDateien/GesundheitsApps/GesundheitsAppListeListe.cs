/*
 * Holds a list of GesundheitsAppListe entries, passes one GesundheitsApps patient-data object to
 * every entry so each can write its values, and raises PropertyChanged for its label so bound
 * views refresh.
 */
using QuaroVio.Allgemein.HilfsMethoden;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grundstrukturen;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Documents;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.GesundheitsApps
{
    public class GesundheitsAppListeListe : List<GesundheitsAppListe>, INotifyPropertyChanged
    {
        private GesundheitsAppListe _lstGesundheitsApp;
        /// <summary>
        /// This property is not tied to the list contents, and setting it raises no change
        /// notification.
        /// </summary>
        public GesundheitsAppListe lstGesundheitsApp
        {
            get { return _lstGesundheitsApp; }
            set { _lstGesundheitsApp = value; }
        }

        private string _beschriftungZulassung;
        public string BeschriftungZulassung
        {
            get
            {
                return _beschriftungZulassung;
            }
            set
            {
                // The field is stored before the event fires, so handlers that read the property
                // see the new value.
                _beschriftungZulassung = value;
                HinweisEigenschaftGeaendert(nameof(BeschriftungZulassung));
            }
        }

        public void schreibeGesundheitsAppsWerte(QuaroVio.Daten.Datenstrukturen.Patientendaten.GesundheitsApps gesundheitsApps)
        {
            // Every entry gets the same object in list order; an empty list writes nothing.
            foreach (GesundheitsAppListe gesundheitsApp in this)
            {
                gesundheitsApp.schreibeGesundheitsAppsWerte(gesundheitsApps);
            }
        }

        protected void HinweisEigenschaftGeaendert(string eigenschaft)
        {
            // With no subscribers the null-conditional call skips raising the event.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(eigenschaft));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
