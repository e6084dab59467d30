/*
 * Opens the data reconciliation window modally for a DatenabgleichListe and reads the user's
 * choice back from its view model. Both static methods build a VmDatenabgleich from the list, the
 * strings loaded for the given language key, a name and the import kind. Each sets it as the
 * window's DataContext and blocks on ShowDialog before reading any result. The first method
 * returns only the chosen reconciliation kind. The second also turns the view model's dialog
 * result into a speichernAbbruch value for the caller.
 */
using System;
using QuaroVio.Client.DialogFenster.Fenster.Transfer;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Client.DialogFenster.ViewModels.Transfer;
using QuaroVio.Daten.Funktionen.Datenaustausch;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenPatiententransfer;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufDatenabgleich
	{	

        /// <summary>
        /// Returns whatever artAbgleich the view model holds once the window has closed, so closing
        /// without choosing returns the view model's unchanged value.
        /// </summary>
        public static artAbgleichWerte RufeDatenabgleichListeAuf(DatenabgleichListe listeDatenabgleich, string bezName, artImport artImport, string wbSchluessel)
        {
            VmDatenabgleich vmDatenabgleich = new VmDatenabgleich(listeDatenabgleich, SprachDateien.ladeZeichenKetten(wbSchluessel), bezName, artImport);
            
            FnstrDatenabgleich fnstrDatenabgleich = new FnstrDatenabgleich();
            fnstrDatenabgleich.DataContext = vmDatenabgleich;
            // ShowDialog blocks until the window closes, so the view model is read only after the
            // user has finished with it.
            fnstrDatenabgleich.ShowDialog();
            
			return vmDatenabgleich.artAbgleich;
        }
		
        /// <summary>
        /// Same dialog, but also maps the dialog result: confirmed gives speichernUeberspringen,
        /// cancelled or null gives abbrechen.
        /// </summary>
        public static Tuple<artAbgleichWerte, speichernAbbruch> RufeDatenabgleichDatenintegritaetAuf(DatenabgleichListe listeDatenabgleich, string bezName, artImport artImport, string wbSchluessel)
        {
            VmDatenabgleich vmDatenabgleich = new VmDatenabgleich(listeDatenabgleich, SprachDateien.ladeZeichenKetten(wbSchluessel), bezName, artImport);
            
            FnstrDatenabgleich fnstrDatenabgleich = new FnstrDatenabgleich();
            fnstrDatenabgleich.DataContext = vmDatenabgleich;
            fnstrDatenabgleich.ShowDialog();
            
			// unbekannt is only a starting value: both branches below overwrite it, so this method
			// never returns it.
			speichernAbbruch ergebnisDialog = speichernAbbruch.unbekannt;
			if (vmDatenabgleich.dialogErgebnis.GetValueOrDefault())
			{
				ergebnisDialog = speichernAbbruch.speichernUeberspringen;
			}
			else
			{
				ergebnisDialog = speichernAbbruch.abbrechen;
			}
		
			return new Tuple<artAbgleichWerte, speichernAbbruch>(vmDatenabgleich.artAbgleich, ergebnisDialog);
        }
	}
}
