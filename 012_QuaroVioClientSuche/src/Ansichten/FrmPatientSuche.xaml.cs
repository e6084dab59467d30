/*
 * Code-behind for the FrmPatientSuche user control; the constructor only builds the XAML content.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPatientSuche.xaml
    /// </summary>
    public partial class FrmPatientSuche : UserControl
    {
        public FrmPatientSuche()
        {
            InitializeComponent();
        }
    }
}
