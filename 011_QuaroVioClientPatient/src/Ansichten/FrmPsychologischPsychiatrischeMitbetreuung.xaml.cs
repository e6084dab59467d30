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
      // Loads the XAML; DataContext is Locator's PsychologischPsychiatrischeMitbetreuung, so
      // Locator must be resolvable here.
      InitializeComponent();
    }
  }
}
