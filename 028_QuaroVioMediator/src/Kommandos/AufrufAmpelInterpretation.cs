using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufAmpelInterpretation
	{
		/// <summary>
		/// zeigt die Interpretation der Ampel (Farbe, Definition, Hinweistexte, Werte)
		/// </summary>
		/// <param name="ampel">die Ampelangaben, z.B. Coping</param>
		public static void rufeFensterAmpelInterpretationAuf(IAmpelCOACH ampel)
		{
			VmAmpelInterpretation vm = new VmAmpelInterpretation(ampel);
			new FnstrAmpelInterpretation { DataContext = vm }.ShowDialog();
		}
	}
}
