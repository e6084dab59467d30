/*
 * Code-behind for the FrmDiabetesPass WPF view; like FrmAusgaben, it only builds its markup on top
 * of Eingabemaske.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.Ansichten;
using System.Windows.Controls;

namespace QuaroVio.Client.Ausgaben.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmDiabetesPass.xaml
    /// </summary>
    public partial class FrmDiabetesPass : Eingabemaske
    {
        public FrmDiabetesPass()
        {
            // Must run first so the controls declared in the XAML exist.
            InitializeComponent();
        }
    }
}
