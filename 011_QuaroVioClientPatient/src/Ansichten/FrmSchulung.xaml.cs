using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
  /// <summary>
  /// Interaktionslogik für FrmSchulung.xaml
  /// </summary>
  public partial class FrmSchulung : Eingabemaske
  {
    public FrmSchulung()
    {
      // Loads the XAML; both DataContext (Schulungen) and Background come from the Locator
      // resource.
      InitializeComponent();
    }
  }
}
