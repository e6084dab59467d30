using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
    /// <summary>
    /// Interaktionslogik für FrmPsychosozialesUmfeld.xaml
    /// </summary>
    public partial class FrmPsychosozialesUmfeld : Eingabemaske
    {
        public FrmPsychosozialesUmfeld()
        {
            // Loads the XAML; DataContext comes from Locator's PsychosozialesUmfeld, so Locator
            // must resolve.
            InitializeComponent();
        }
    }
}
