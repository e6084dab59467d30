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
      // Lädt FrmNeuropathie.schlicht.xaml; den DataContext (VmNeuropathie, Eintrag anwNeuropathie) setzt VmDatenblatt.rufeUntermaskeAuf als popupDataContext.
      InitializeComponent();
    }
  }
}
