using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Uebersicht.Menues
{
    /// <summary>
    /// Interaction logic for MnEinheitendefinitionUebersicht.xaml
    /// (Interaktionslogik für MnEinheitendefinitionUebersicht.xaml)
    /// </summary>
    public partial class MnEinheitendefinitionUebersicht : Ribbon
    {
        /// <summary>
        /// Initializes a new instance of the MnEinheitendefinitionUebersicht class
        /// (Initialisiert eine neue Instanz der MnEinheitendefinitionUebersicht-Klasse)
        /// </summary>
        public MnEinheitendefinitionUebersicht()
        {
            InitializeComponent();
        }
    }
}
