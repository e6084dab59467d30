using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Datenaustausch.Menues
{
    /// <summary>
    /// Interaction logic for MnDatenimport.xaml
    /// </summary>
    public partial class MnDatenimport : Ribbon
    {
        public MnDatenimport()
        {
            InitializeComponent();
        }
    }
}
