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
      // Lädt FrmSchulung.schlicht.xaml; den DataContext (VmSchulung, Eintrag anwSchulung) setzt VmDatenblatt.rufeUntermaskeAuf als popupDataContext.
      InitializeComponent();
    }
  }
}
