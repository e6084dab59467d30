/*
 * Code-behind for an Eingabemaske form whose constructor only builds the controls from the XAML.
 */
using QuaroVio.Daten.Patient;
using QuaroVio.Daten.Patient.Enum;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Patient.Ansichten
{
	/// <summary>
	/// Interaktionslogik für FrmKoronareHerzkrankheit.xaml
	/// </summary>
	public partial class FrmKoronareHerzkrankheit : Eingabemaske
	{
		public FrmKoronareHerzkrankheit()
		{
			// This must run before any control on the form is used.
			InitializeComponent();
		}
	}
}
