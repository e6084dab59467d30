/*
 * Print view of one photo document. The constructor takes the language from the user
 * configuration, builds and binds the XAML, stamps today's date, copies patient name, birth date
 * and diabetes info from the patient record, then loads the photo preview and its label when a
 * photo is given.
 */
using QuaroVio.Client.Allgemein.Funktionen;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen {
    /// <summary>
    /// Interaktionslogik für FotodokumentationDruck.xaml
    /// </summary>
    public partial class FotodokumentationDruck : UserControl {
        private Fotodokumentation _fotodokumentation;
        public Fotodokumentation Fotodokumentation { get => _fotodokumentation; set => _fotodokumentation = value; }

        private System.DateTime _datum;
        public System.DateTime Datum { get => _datum; set => _datum = value; }

        private string _bezeichnungBild;
        public string BezeichnungBild { get => _bezeichnungBild; set => _bezeichnungBild = value; }

        private string _infoPatient;
        public string InfoPatient { get => _infoPatient; set => _infoPatient = value; }
        private string _infoGeburtsdatum;
        public string InfoGeburtsdatum { get => _infoGeburtsdatum; set => _infoGeburtsdatum = value; }
        private string _infoDiabetes;
        public string InfoDiabetes { get => _infoDiabetes; set => _infoDiabetes = value; }

        public FotodokumentationDruck(Fotodokumentation fotodoku, Patient patient) {
            Language = XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
            // Binds the XAML to this instance; the properties filled in below are what it reads.
            DataContext = this;

            // DateTime.Today gives today's date with the time set to midnight.
            Datum = System.DateTime.Today;
            // patient and patient.stamm are dereferenced without a check, so the constructor
            // requires both.
            InfoPatient = patient.stamm.bezeichnungNameKomplett;
            InfoGeburtsdatum = patient.stamm.patientenInfoGeburtsdatum;
            InfoDiabetes = patient.stamm.patientenInfoDiabetes;
            // With a null photo, Fotodokumentation and BezeichnungBild stay null and only the
            // patient details and date are filled.
            if (fotodoku != null) {
                Fotodokumentation = fotodoku;
                // The preview is loaded before the label is read, and on the same object that the
                // XAML binds to.
                Fotodokumentation.LadeBildvorschau();
                BezeichnungBild = fotodoku.holeBezeichnungBildBerichte();
            }
        }
    }
}
