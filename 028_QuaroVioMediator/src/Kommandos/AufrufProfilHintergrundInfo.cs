using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufProfilHintergrundInfo
	{
		/// <summary>
		/// zeigt die Felder eines Hintergrundprofils
		/// </summary>
		/// <param name="schluesselProfil">der Schlüssel des Profils</param>
		public static void rufeFensterProfilInfoAuf(int schluesselProfil)
		{
			VmProfilHintergrundInfo vm = new VmProfilHintergrundInfo(schluesselProfil);
			new FnstrProfilHintergrundInfo { DataContext = vm }.ShowDialog();
		}
	}
}
