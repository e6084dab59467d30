/*
 * Code-behind for the FrmAusgaben WPF view, which inherits its behaviour from Eingabemaske and
 * adds none of its own.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.Ansichten;
using QuaroVio.Client.Allgemein.Statisch;
using QuaroVio.Daten.AuswahlOptionen.AusdruckDez;
using System.Windows.Controls;

namespace QuaroVio.Client.Ausgaben.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmAusgaben.xaml
    /// </summary>
    public partial class FrmAusgaben : Eingabemaske
    {
        public FrmAusgaben()
        {
            // Loads the controls declared in FrmAusgaben.xaml; named elements stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
