using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Falz- und Lochmarken am linken Rand des Arztbriefs (DIN 5008)
    /// </summary>
    public partial class ArztbriefFalz : UserControl
    {
        public ArztbriefFalz()
        {
            InitializeComponent();
        }
    }
}
