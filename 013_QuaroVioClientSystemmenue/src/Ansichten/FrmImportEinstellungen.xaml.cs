using System.Windows.Controls;

namespace QuaroVio.Client.Systemmenue.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmImportEinstellungen.xaml
    /// </summary>
    public partial class FrmImportEinstellungen : UserControl
    {
        public FrmImportEinstellungen()
        {
            InitializeComponent();
        }
    }
}
