/*
 * Footer of the serial letter that binds to its own properties. Assigning st stores the patient's
 * master data and raises the base class change notice, so the footer bindings show the new
 * patient.
 */
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen
{
    /// <summary>
    /// Fußzeile des Serienbriefs: Patient und Seitenangabe
    /// </summary>
    public partial class SerienbriefFuss : UserControlBasisFuss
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

        public SerienbriefFuss()
        {
            InitializeComponent();
            // Binding to itself lets the XAML reach st and the page fields of
            // UserControlBasisFuss.
            DataContext = this;
        }
    }
}
