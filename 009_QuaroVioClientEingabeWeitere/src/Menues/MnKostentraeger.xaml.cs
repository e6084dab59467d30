using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.EingabeWeitere.Menues
{
    /// <summary>
    /// Interaction logic for MnKostentraeger.xaml
    /// </summary>
    public partial class MnKostentraeger : Ribbon
    {
        public MnKostentraeger()
        {
            InitializeComponent();
        }
    }
}
