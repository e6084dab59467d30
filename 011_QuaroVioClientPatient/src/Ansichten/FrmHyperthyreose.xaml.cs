/*
 * WPF code-behind for an Eingabemaske form that holds only its constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Daten.Patient;

namespace QuaroVio.Client.Patient.Ansichten
{
	/// <summary>
	/// Interaktionslogik für FrmHyperthyreose.xaml
	/// </summary>
	public partial class FrmHyperthyreose : Eingabemaske
	{
		public FrmHyperthyreose()
		{
			// Loads the XAML markup and creates the controls it declares.
			InitializeComponent();
		}
	}
}
