/*
 * Builds a subheading for patient notes from either a Notizen object or a plain string and sets a
 * spacing value. It then runs initialisiere, which applies the configured language before loading
 * the XAML and binding it to the control itself.
 */
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Printing;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Client.Allgemein.Funktionen;
    using QuaroVio.Daten.Datenstrukturen.Patientendaten;

    public partial class PatientennotizenZwischenueberschrift : UserControl
    {
        public Notizen notiz { get => _notiz; set => _notiz = value; }

        public Margins margin { get => _margin; set => _margin = value; }

        private Notizen _notiz;
        public Margins _margin;

        /// <summary>
        /// Initialisiere neue Instanz von PatientennotizenZwischenueberschrift
        /// </summary>
        /// <param name="notizen">Objekt mit der Notiz</param>
        public PatientennotizenZwischenueberschrift(Notizen notizen)
        {
            this.notiz = notizen;
            // System.Drawing.Printing.Margins takes left, right, top, bottom, so notes passed as
            // objects get 15 above and nothing on the other sides.
            this.margin = new Margins(0, 0, 15, 0);
            initialisiere();
        }

        public PatientennotizenZwischenueberschrift(string notiz)
        {
            // Wraps the string in a new Notizen, so the XAML binds the same notiz path with either
            // constructor. This variant gets no spacing.
            this.notiz = new Notizen() { notiz = notiz };
            this.margin = new Margins(0, 0, 0, 0);
            initialisiere();
        }

        private void initialisiere()
        {
            // Set before InitializeComponent so that the loaded content inherits the language.
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(BenutzerKonfiguration.LadeSpracheinstellung());
            InitializeComponent();
            this.DataContext = this;
            this.UpdateLayout();
        }
    }
}
