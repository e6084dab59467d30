using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Uebersicht.Menues
{
    /// <summary>
    /// Interaction logic for MnStatistik.xaml
    /// </summary>
    public partial class MnStatistik : Ribbon
    {
        public MnStatistik()
        {
            InitializeComponent();
        }
    }
}
