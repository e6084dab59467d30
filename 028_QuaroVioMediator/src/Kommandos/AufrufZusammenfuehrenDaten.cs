/*
 * Compares two records of the same kind side by side and reports whether the user chose to take
 * them over. Each public method builds the comparison view model that fits its data: patients with
 * or without a similarity score, receiving doctors, or cost carriers. They all hand it to one
 * private helper, which shows the same FnstrPatientenVergleich window with that view model and
 * returns the window's DialogResult. Adding a new comparison kind therefore only needs a
 * VmDatenabgleichBasis subclass and a method like these.
 */
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.DialogFenster.Fenster.Transfer;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufZusammenfuehrenDaten
	{
	
		private static bool rufePatientenabgleichAuf(VmDatenabgleichBasis vmDatenabgleichBasis) 
		{
			bool inUebernehmen = false;
			FnstrPatientenVergleich fnstrPatientenVergleich = new FnstrPatientenVergleich();
			
			fnstrPatientenVergleich.DataContext = vmDatenabgleichBasis;
            fnstrPatientenVergleich.ShowDialog();
			
			// The result comes from the window's own DialogResult, not from the view model;
			// reading Value requires that property to be non-null after the window closes.
			inUebernehmen = fnstrPatientenVergleich.DialogResult.Value;

			return inUebernehmen;
		}
	
		public static bool rufeAbgleichPatientenAuf(Stamm stammA, Stamm stammB) 
		{
			VmPatientenVergleich vmPatientenvergleich = new VmPatientenVergleich(stammA, stammB);
		
			return rufePatientenabgleichAuf(vmPatientenvergleich);
		}
		
		/// <summary>
		/// Same as the overload above, but the similarity score from an earlier comparison is
		/// passed to the view model.
		/// </summary>
		public static bool rufeAbgleichPatientenAuf(Stamm stammA, Stamm stammB, scoreVergleichAehnlichkeit ergebnisVergleich) 
		{
			VmPatientenVergleich vmPatientenvergleich = new VmPatientenVergleich(stammA, stammB, ergebnisVergleich);
		
			return rufePatientenabgleichAuf(vmPatientenvergleich);
		}
		
		/// <summary>
		/// Doctors and cost carriers reuse the patient comparison window; only the view model
		/// differs.
		/// </summary>
		public static bool rufeAbgleichArztAuf(EmpfaengerArzt arztA, EmpfaengerArzt arztB) 
		{
			VmArztVergleich vmArztvergleich = new VmArztVergleich(arztA, arztB);
		
			return rufePatientenabgleichAuf(vmArztvergleich);
		}
		
		public static bool rufeAbgleichKostentraegerAuf(Kostentraeger kostentraegerA, Kostentraeger kostentraegerB) 
		{
			VmKostentraegerVergleich vmKostentraegerVergleich = new VmKostentraegerVergleich(kostentraegerA, kostentraegerB);
		
			return rufePatientenabgleichAuf(vmKostentraegerVergleich);
		}
	}
}
