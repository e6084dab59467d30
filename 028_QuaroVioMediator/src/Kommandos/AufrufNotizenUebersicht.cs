using QuaroVio.Client.DialogFenster.Fenster.Kontextmenue;
using QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufNotizenUebersicht
	{
		/// <summary>
		/// zeigt alle Notizen des Patienten als Tabelle; liefert true, wenn der Druck
		/// angefordert wurde
		/// </summary>
		/// <param name="listeNotizen">die Notizen als Verlaufstabelle</param>
		/// <param name="angabenPatient">Name und Geburtsdatum des Patienten (Fenstertitel)</param>
		public static bool rufeNotizenUebersichtAuf(VerlaufTabelleListe listeNotizen, string angabenPatient)
		{
			VmKontextMenueVerlaufTabelle vm = new VmKontextMenueVerlaufTabelle(null, listeNotizen);
			new FnstrKontextMenueVerlaufTabelle { DataContext = vm, Title = angabenPatient }.ShowDialog();

			return vm.druckauftrag;
		}
	}
}
