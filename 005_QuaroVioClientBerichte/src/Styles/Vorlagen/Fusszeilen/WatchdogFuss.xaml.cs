using QuaroVio.Client.Berichte.BasisKlassen;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen
{
    /// <summary>
    /// Fußzeile des Watchdog-Ausdrucks: Version des Programms und Seitenangabe
    /// </summary>
    public partial class WatchdogFuss : UserControlBasisFuss
    {
        private string _version;

        /// <summary>
        /// Version des Programms
        /// </summary>
        public string version
        {
            get { return _version; }
            set
            {
                _version = value;
                HinweisEigenschaftGeaendert(nameof(version));
            }
        }

        public WatchdogFuss()
        {
            InitializeComponent();
            DataContext = this;
        }
    }
}
