/*
 * Code-behind for the FrmSuchePatiententransferExport user control; its constructor only builds
 * the XAML-defined content, nothing else.
 */
using System.Windows.Controls;

namespace QuaroVio.Client.Suche.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmSuchePatiententransferExport.xaml
    /// </summary>
    public partial class FrmSuchePatiententransferExport : UserControl
    {
        public FrmSuchePatiententransferExport()
        {
            InitializeComponent();
        }
    }
}
