/*
 * Code-behind for an Eingabemaske form with nothing but its constructor.
 */
using QuaroVio.Daten.Patient;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
  /// <summary>
  /// Interaktionslogik für frmNephropathie.xaml
  /// </summary>
  public partial class FrmNephropathie : Eingabemaske
  {
    public FrmNephropathie()
    {
      // Builds the layout defined in the XAML.
      InitializeComponent();
    }
  }
}
