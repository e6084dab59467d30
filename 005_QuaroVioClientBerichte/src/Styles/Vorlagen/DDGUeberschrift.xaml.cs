using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Überschrift der DDG-Ausdrucke (Statistik, Liste unvollständiger Dokumentationen)
    /// </summary>
    public partial class DDGUeberschrift : UserControl
    {
        /// <summary>
        /// Text der Überschrift; ohne Änderungsmeldung, darum vor der Darstellung setzen
        /// </summary>
        public string ueberschrift { get; set; }

        public DDGUeberschrift()
        {
            InitializeComponent();
            DataContext = this;
        }
    }
}
