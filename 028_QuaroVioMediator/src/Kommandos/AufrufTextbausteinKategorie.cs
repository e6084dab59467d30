/*
 * Shows the category window for a text module and returns the category chosen there if the user
 * confirmed, or the passed category otherwise; the out flag reports which case applied.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufTextbausteinKategorie
	{
	
		public static TextbausteineKategorie rufeFensterTextbausteinKategorieAuf(TextbausteineKategorie ausgewaehlteKategorie, Textbaustein ausgewaehlterTextbaustein, out bool aendereKategorie) 
		{
			TextbausteineKategorie neueDatenKategorie = ausgewaehlteKategorie;
			FnstrTextbausteinKategorie fnstrTextbausteinKategorie = new FnstrTextbausteinKategorie();
			VmTextbausteinKategorie vmTextbausteinKategorie = new VmTextbausteinKategorie(ausgewaehlteKategorie, ausgewaehlterTextbaustein);
		
			fnstrTextbausteinKategorie.DataContext = vmTextbausteinKategorie;
			fnstrTextbausteinKategorie.ShowDialog();

			// Value requires the view model's dialogErgebnis to hold a value; if it is still null,
			// reading Value throws InvalidOperationException.
			aendereKategorie = vmTextbausteinKategorie.dialogErgebnis.Value;
			if (aendereKategorie)
			{
				neueDatenKategorie = vmTextbausteinKategorie.ausgewaehlteKategorie;
			}
		
			return neueDatenKategorie;
		}
	}
}
