using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaction logic for FrmReha.xaml
    /// </summary>
    public partial class FrmReha : Eingabemaske
    {
        public FrmReha()
        {
            // Loads the XAML; DataContext is Locator's Folgeleistungen, not a Reha-named entry.
            InitializeComponent();
        }
    }
}
