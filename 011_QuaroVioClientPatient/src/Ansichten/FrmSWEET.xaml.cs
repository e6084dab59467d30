namespace QuaroVio.Client.Patient.Ansichten {
    
    
    /// <summary>
    /// Interaction logic for FrmSWEET.xaml
    /// </summary>
    public partial class FrmSWEET : Allgemein.BasisKlassen.Eingabemaske {
        /// <summary>
        /// Loads FrmSWEET.xaml; the Eingabemaske base constructor has already run by here.
        /// </summary>
        public FrmSWEET() {
            this.InitializeComponent();
        }
    }
}
