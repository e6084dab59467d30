using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Betreffzeile des Arztbriefs (Patient), gebunden an das ViewModel des Ausdrucks
    /// </summary>
    public partial class ArztbriefBetreff : UserControl
    {
        public ArztbriefBetreff()
        {
            InitializeComponent();
        }
    }
}
