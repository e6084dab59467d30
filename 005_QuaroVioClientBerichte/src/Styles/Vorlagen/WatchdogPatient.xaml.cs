/*
 * Watchdog report entry for one patient, bound to this control, using the user's configured
 * language.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für WatchdogPatient.xaml
    /// </summary>
    public partial class WatchdogPatient : UserControl {
        private Patient _patient;
        /// <summary>
        /// The constructor leaves this null; the caller assigns the patient to be shown.
        /// </summary>
        public Patient patient { get { return _patient; } set { _patient = value; } }

        public WatchdogPatient() {
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
            DataContext = this;
        }
    }
}
