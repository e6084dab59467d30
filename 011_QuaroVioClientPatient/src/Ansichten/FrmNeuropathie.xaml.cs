using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
  /// <summary>
  /// Interaktionslogik für FrmNeuropathie.xaml
  /// </summary>
    public partial class FrmNeuropathie : Eingabemaske
  {
    public FrmNeuropathie()
    {
      // Loads the XAML; DataContext comes from the Locator resource's Neuropathie, so Locator must
      // resolve.
      InitializeComponent();
    }
  }
}
