using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Datum des Arztbriefs (Untersuchungsdatum), gebunden an das ViewModel des Ausdrucks
    /// </summary>
    public partial class ArztbriefDatum : UserControl
    {
        public ArztbriefDatum()
        {
            InitializeComponent();
        }
    }
}
