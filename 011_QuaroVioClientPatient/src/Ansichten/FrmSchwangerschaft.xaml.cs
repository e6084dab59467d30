namespace QuaroVio.Client.Patient.Ansichten {
    
    
    /// <summary>
    /// Interaction logic for FrmSchwangerschaft.xaml
    /// </summary>
    public partial class FrmSchwangerschaft : Allgemein.BasisKlassen.Eingabemaske {
        /// <summary>
        /// Loads FrmSchwangerschaft.xaml; named controls stay null until this call returns.
        /// </summary>
        public FrmSchwangerschaft() {
            this.InitializeComponent();
        }
    }
}
