using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Adressfeld des Arztbriefs (Empfänger), gebunden an das ViewModel des Ausdrucks
    /// </summary>
    public partial class ArztbriefAdressBlock : UserControl
    {
        public ArztbriefAdressBlock()
        {
            InitializeComponent();
        }
    }
}
