/*
 * Code-behind for an Eingabemaske form that defines only a constructor.
 */
using QuaroVio.Daten.Patient;
using QuaroVio.Daten.Patient.Enum;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
	/// <summary>
	/// Interaktionslogik für FrmMukoviszidose.xaml
	/// </summary>
	public partial class FrmMukoviszidose : Eingabemaske
	{
		public FrmMukoviszidose()
		{
			// Builds the controls and the named fields declared in the XAML.
			InitializeComponent();
		}
	}
}
