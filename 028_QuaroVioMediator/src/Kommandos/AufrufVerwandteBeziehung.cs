/*
 * Opens the relative-relationship window on a copy made by BasisDatenKopierer and returns the view
 * model's verwandtePatient when the user confirms; otherwise it returns the object that was passed
 * in.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufVerwandteBeziehung
	{

		public static VerwandtePatient rufeFensterVerwandteBeziehungAuf(VerwandtePatient ausgewaehlterVerwandte) 
		{
			VerwandtePatient neueDatenVerwandteBeziehung = ausgewaehlterVerwandte;
			FnstrVerwandteBeziehung fnstrVerwandteBeziehung = new FnstrVerwandteBeziehung();
			VmVerwandteBeziehung vmVerwandteBeziehung = new VmVerwandteBeziehung(Daten.Funktionen.Kopierer.BasisDatenKopierer.erstelleKopie<VerwandtePatient>(ausgewaehlterVerwandte));

			fnstrVerwandteBeziehung.DataContext = vmVerwandteBeziehung;
			fnstrVerwandteBeziehung.ShowDialog();
		
			// GetValueOrDefault treats a null result like false, so only an explicit confirmation
			// replaces the returned object.
			if (vmVerwandteBeziehung.dialogErgebnis.GetValueOrDefault())
			{
				neueDatenVerwandteBeziehung = vmVerwandteBeziehung.verwandtePatient;
			}
			fnstrVerwandteBeziehung.Close();
		
			return neueDatenVerwandteBeziehung;
		}
	}
}
