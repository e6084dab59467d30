using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen
{
    /// <summary>
    /// Fußzeile des Arztbriefs und der Patientennotizen: Patient und Seitenangabe
    /// </summary>
    public partial class ArztbriefFuss : UserControlBasisFuss
    {
        private Stamm _st;

        /// <summary>
        /// Stammdaten des Patienten
        /// </summary>
        public Stamm st
        {
            get { return _st; }
            set
            {
                _st = value;
                HinweisEigenschaftGeaendert(nameof(st));
            }
        }

        public ArztbriefFuss()
        {
            InitializeComponent();
            DataContext = this;
        }
    }
}
