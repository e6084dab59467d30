using System.Collections.Generic;
using System.Windows.Controls;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Zeile der Liste unvollständiger DDG-Dokumentationen: Patient und die fehlenden Angaben (in
    /// Zeilen geteilt, wie sie txtblockArtUntersuchung umbricht)
    /// </summary>
    public partial class DDGUnvollstaendigPatient : UserControl
    {
        /// <summary>
        /// Der Patient der Zeile
        /// </summary>
        public Patient patient { get; set; }

        /// <summary>
        /// Die fehlenden Angaben, eine Zeile je Eintrag
        /// </summary>
        public List<string> listeFehlend { get; } = new List<string>();

        public DDGUnvollstaendigPatient()
        {
            InitializeComponent();
            DataContext = this;
        }
    }
}
