/*
 * Code-behind for a XAML input form that inherits Eingabemaske and only loads its markup.
 */
namespace QuaroVio.Client.Patient.Ansichten {
    
    
    /// <summary>
    /// Interaction logic for FrmSonographieSchilddruese.xaml
    /// </summary>
    public partial class FrmSonographieSchilddruese : Allgemein.BasisKlassen.Eingabemaske {
        public FrmSonographieSchilddruese() {
            // Builds the controls declared in the paired XAML before they are used.
            this.InitializeComponent();
        }
    }
}
