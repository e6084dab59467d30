/*
 * Code-behind for an Eingabemaske form that defines no logic besides its constructor.
 */
using QuaroVio.Client.Patient.Interfaces;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Patient;

namespace QuaroVio.Client.Patient.Ansichten
{
  /// <summary>
  /// Interaktionslogik für frmMedikamente.xaml
  /// </summary>
  public partial class FrmMedikamente : Eingabemaske
  {
    public FrmMedikamente()
    {
      // Without this call the form shows no controls.
      InitializeComponent();
    }
  }
}
