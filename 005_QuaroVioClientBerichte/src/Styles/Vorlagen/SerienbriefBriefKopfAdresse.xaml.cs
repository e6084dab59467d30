using System.Windows.Controls;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen
{
    /// <summary>
    /// Briefkopf mit Empfängeradresse (Serienbrief, Patientenanschreiben), gebunden an das ViewModel des Ausdrucks
    /// </summary>
    public partial class SerienbriefBriefKopfAdresse : UserControl
    {
        public SerienbriefBriefKopfAdresse()
        {
            InitializeComponent();
        }
    }
}
