/*
 * Code-behind for a XAML view derived from Eingabemaske, adding no logic.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System.Windows.Controls;

namespace QuaroVio.Client.Patient.Ansichten {
    /// <summary>
    /// Interaktionslogik für FrmStammdaten.xaml
    /// </summary>
    public partial class FrmStammdaten: Eingabemaske {
        public FrmStammdaten() {
            // Builds the controls declared in the XAML markup.
            InitializeComponent();
        }
    }
}
