using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Datenaustausch.Menues
{
    /// <summary>
    /// Interaction logic for MnAnerkennungDdg.xaml
    /// </summary>
    public partial class MnAnerkennungDdg : Ribbon
    {
        public MnAnerkennungDdg()
        {
            InitializeComponent();
        }
    }
}
