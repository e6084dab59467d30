/*
 * Heading for the patient notes report, bound to this control, with the language taken from the
 * user configuration.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für PatientennotizenUeberschrift.xaml
    /// </summary>
    public partial class PatientennotizenUeberschrift : UserControl {
        private Stamm _stamm;
        /// <summary>
        /// Left null by the constructor; the caller has to supply the patient's master data.
        /// </summary>
        public Stamm stamm { get { return _stamm; } set { _stamm = value; } }

        private DateTime _datum;
        public DateTime datum { get { return _datum; } set { _datum = value; } }

        public PatientennotizenUeberschrift() {
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
            DataContext = this;
            // DateTime.Now keeps the time of day, unlike DateTime.Today; it is captured once, at
            // construction.
            datum = DateTime.Now;
        }
    }
}
