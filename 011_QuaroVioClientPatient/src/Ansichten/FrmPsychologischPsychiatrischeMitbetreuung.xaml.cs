using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
  /// <summary>
  /// Interaktionslogik für FrmPsychologischPsychiatrischeMitbetreuung.xaml
  /// </summary>
  public partial class FrmPsychologischPsychiatrischeMitbetreuung : Eingabemaske
  {
    public FrmPsychologischPsychiatrischeMitbetreuung()
    {
      // Lädt FrmPsychologischPsychiatrischeMitbetreuung.schlicht.xaml; den DataContext
      // (VmPsychologischPsychiatrischeMitbetreuung, Eintrag anwPsychologischPsychiatrischeMitbetreuung)
      // setzt VmDatenblatt.rufeUntermaskeAuf als popupDataContext.
      InitializeComponent();
    }
  }
}
