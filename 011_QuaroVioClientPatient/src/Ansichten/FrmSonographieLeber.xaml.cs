namespace QuaroVio.Client.Patient.Ansichten {
    
    
    /// <summary>
    /// Interaction logic for FrmSonographieLeber.xaml
    /// </summary>
    public partial class FrmSonographieLeber : Allgemein.BasisKlassen.Eingabemaske {
        /// <summary>
        /// Loads FrmSonographieLeber.xaml; put control-dependent setup after this call, never
        /// before.
        /// </summary>
        public FrmSonographieLeber() {
            this.InitializeComponent();
        }
    }
}
