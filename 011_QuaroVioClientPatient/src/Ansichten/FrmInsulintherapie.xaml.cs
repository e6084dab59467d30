using QuaroVio.Client.Patient.Interfaces;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Patient;

namespace QuaroVio.Client.Patient.Ansichten
{
	/// <summary>
	/// Interaktionslogik für FrmInsulintherapie.xaml
	/// </summary>
	public partial class FrmInsulintherapie : Eingabemaske
	{
		public FrmInsulintherapie()
		{
			// Loads the XAML; txtblckInfo and the tab fields are null before this.
			InitializeComponent();
		}

		/// <summary>
		/// Meldet dem ViewModel, dass die Maske geladen ist; erst danach nimmt es Reiterwechsel an.
		/// </summary>
		private void beimLaden(object sender, System.Windows.RoutedEventArgs e)
		{
			(DataContext as ViewModels.VmInsulintherapie)?.kommandoFormularGeladen.Execute(null);
		}
	}
}
