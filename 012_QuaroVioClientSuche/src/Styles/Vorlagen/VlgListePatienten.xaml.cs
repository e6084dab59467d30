/*
 * A WPF user control for a patient list that offers four dependency properties and also implements
 * INotifyPropertyChanged. Each CLR setter first calls SetValue and then raises PropertyChanged
 * with its own property name. Values written by bindings or by a direct SetValue call bypass the
 * wrappers, so PropertyChanged fires only for assignments made through the C# setters. The
 * defaults are no selected patient, no list, a visible "no patients found" hint, and the patient
 * search mask.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.Auflistungen;
using QuaroVio.Daten.Control.DataGrid;
using QuaroVio.Daten.Control.TextBox;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Adressen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Vorgangsdaten;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Styles.Vorlagen
{
    /// <summary>
    /// Interaktionslogik für VlgListePatienten.xaml
    /// </summary>
    public partial class VlgListePatienten : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public static readonly DependencyProperty ausgewaehlterPatientEigenschaft = DependencyProperty.Register("AusgewaehlterPatient", typeof(Patient), typeof(VlgListePatienten), new FrameworkPropertyMetadata(null));

        public Patient AusgewaehlterPatient
        {
            get { return (Patient)GetValue(ausgewaehlterPatientEigenschaft); }
            set
            {
                SetValue(ausgewaehlterPatientEigenschaft, value);
                // The event is raised after SetValue, so handlers see the new value, and it fires
                // even when the same value is assigned again.
                HinweisEigenschaftGeaendert("AusgewaehlterPatient");
            }
        }

        public static readonly DependencyProperty patientenListeEigenschaft = DependencyProperty.Register("PatientenListe", typeof(PatientListe), typeof(VlgListePatienten), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));

        public PatientListe PatientenListe
        {
            get { return (PatientListe)GetValue(patientenListeEigenschaft); }
            set
            {
                SetValue(patientenListeEigenschaft, value);
                HinweisEigenschaftGeaendert("PatientenListe");
            }
        }

        /// <summary>
        /// Visible as the default shows the "no patients found" hint until a caller hides it, for
        /// example after a non-empty list is assigned.
        /// </summary>
        public static readonly DependencyProperty sichtbarkeitKeinePatientenGefundenEigenschaft = DependencyProperty.Register("SichtbarkeitKeinePatientenGefunden", typeof(Visibility), typeof(VlgListePatienten), new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.None));

        public Visibility SichtbarkeitKeinePatientenGefunden
        {
            get { return (Visibility)GetValue(sichtbarkeitKeinePatientenGefundenEigenschaft); }
            set
            {
                SetValue(sichtbarkeitKeinePatientenGefundenEigenschaft, value);
                HinweisEigenschaftGeaendert("SichtbarkeitKeinePatientenGefunden");
            }
        }

        /// <summary>
        /// The default is AuflistungenSuche.suchmaske.patient, which the control uses when no other
        /// mask is set.
        /// </summary>
        public static readonly DependencyProperty artSuchmaskeEigenschaft = DependencyProperty.Register("ArtSuchmaske", typeof(AuflistungenSuche.suchmaske), typeof(VlgListePatienten), new FrameworkPropertyMetadata(AuflistungenSuche.suchmaske.patient, FrameworkPropertyMetadataOptions.None));

        public AuflistungenSuche.suchmaske ArtSuchmaske
        {
            get { return (AuflistungenSuche.suchmaske)GetValue(artSuchmaskeEigenschaft); }
            set
            {
                SetValue(artSuchmaskeEigenschaft, value);
                HinweisEigenschaftGeaendert("ArtSuchmaske");
            }
        }

        public VlgListePatienten()
        {
            InitializeComponent();
        }

        #region Benachrichtigung
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when no handler is subscribed. The passed name must be spelled exactly
        /// like the property, because listeners compare it with the property they observe.
        /// </summary>
        protected void HinweisEigenschaftGeaendert(string eigenschaft)   // die Angabe des CallerMemberName entfällt hier, da der Eigenschaftsname benötigt wird
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(eigenschaft));
        }
        #endregion
    }
}
