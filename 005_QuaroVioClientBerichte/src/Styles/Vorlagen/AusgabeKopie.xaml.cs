using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Hinweis "Kopie" auf dem Ausdruck
    /// </summary>
    public partial class AusgabeKopie : UserControl
    {
        public AusgabeKopie()
        {
            InitializeComponent();
        }
    }
}
