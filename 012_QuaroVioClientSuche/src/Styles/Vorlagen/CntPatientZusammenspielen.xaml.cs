/*
 * A WPF user control that offers four dependency properties for XAML bindings: a label text, a
 * selected patient, a patient list and the visibility of a "patient found" element. Each CLR
 * wrapper only forwards to GetValue and SetValue. The binding engine reads and writes the
 * dependency properties directly, so any logic added to these wrappers would be skipped by
 * bindings. The defaults are an empty string, null, null and Collapsed, and the constructor loads
 * the XAML markup.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Styles.Vorlagen
{
    public partial class CntPatientZusammenspielen : UserControl
    {
        /// <summary>
        /// The registered name "Bezeichnung" must match the wrapper's name for XAML bindings to
        /// find the property, and the default is an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty bezeichnungEigenschaft = DependencyProperty.Register("Bezeichnung", typeof(string), typeof(CntPatientZusammenspielen), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None));

        public string Bezeichnung
        {
            get { return (string)GetValue(bezeichnungEigenschaft); }
            set { SetValue(bezeichnungEigenschaft, value); }
        }

        /// <summary>
        /// With a null default, AusgewaehlterPatient stays null until a binding or caller sets it.
        /// </summary>
        public static readonly DependencyProperty ausgewaehlterPatientEigenschaft = DependencyProperty.Register("AusgewaehlterPatient", typeof(Patient), typeof(CntPatientZusammenspielen), new FrameworkPropertyMetadata(null));

        public Patient AusgewaehlterPatient
        {
            get { return (Patient)GetValue(ausgewaehlterPatientEigenschaft); }
            set { SetValue(ausgewaehlterPatientEigenschaft, value); }
        }

        public static readonly DependencyProperty patientenListeEigenschaft = DependencyProperty.Register("PatientenListe", typeof(PatientListe), typeof(CntPatientZusammenspielen), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public PatientListe PatientenListe
        {
            get { return (PatientListe)GetValue(patientenListeEigenschaft); }
            set { SetValue(patientenListeEigenschaft, value); }
        }

        /// <summary>
        /// Collapsed as the default keeps the element hidden and out of the layout until it is set
        /// to Visible.
        /// </summary>
        public static readonly DependencyProperty sichtbarkeitPatientGefundenEigenschaft = DependencyProperty.Register("SichtbarkeitPatientGefunden", typeof(Visibility), typeof(CntPatientZusammenspielen), new FrameworkPropertyMetadata(Visibility.Collapsed, FrameworkPropertyMetadataOptions.None));

        public Visibility SichtbarkeitPatientGefunden
        {
            get { return (Visibility)GetValue(sichtbarkeitPatientGefundenEigenschaft); }
            set { SetValue(sichtbarkeitPatientGefundenEigenschaft, value); }
        }

        public CntPatientZusammenspielen()
        {
            // InitializeComponent builds the elements declared in the XAML, so named elements can
            // only be used after this call.
            InitializeComponent();
        }
    }
}
