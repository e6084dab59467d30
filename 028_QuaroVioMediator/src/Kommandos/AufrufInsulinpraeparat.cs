using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufInsulinpraeparat
	{
		/// <summary>
		/// zeigt die Auswahl der Insulinpräparate; liefert die ausgewählten Präparate,
		/// bei Abbruch null
		/// </summary>
		/// <param name="artDarstellung">welche Insulinarten angeboten werden</param>
		public static InsulinpraeparatListe rufeFensterInsulinpraeparatAuf(AuflistungenInsulinTherapie.artDarstellungInsulinpraeparat artDarstellung)
		{
			VmInsulinpraeparat vm = new VmInsulinpraeparat(artDarstellung);
			new FnstrInsulinpraeparat { DataContext = vm }.ShowDialog();

			return vm.ausgewaehlteInsulinpraeparate;
		}
	}
}
