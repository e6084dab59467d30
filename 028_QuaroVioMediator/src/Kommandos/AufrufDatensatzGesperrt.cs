/*
 * Looks up the key and table name of a locked record from its runtime type, then shows them with
 * the record in a modal lock notice. The call blocks until that window closes and returns nothing.
 */
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;

namespace QuaroVio.Mediator.Kommandos
{
	public class AufrufDatensatzGesperrt
	{
		/// <summary>
		/// zeigt, dass der Datensatz von einem anderen Anwender gesperrt ist
		/// </summary>
		/// <param name="datensatz">der gesperrte Datensatz</param>
		public static void rufeFensterDatensatzsperreAuf(BasisEingabe datensatz)
		{
			// These defaults stay for any record type not listed below, so the dialog then gets id
			// 0 and an empty tabelle.
			int id = 0;
			string tabelle = string.Empty;
			// Types are tested top to bottom, and only the first matching branch sets id and
			// tabelle.
			if (datensatz is EmpfaengerArzt)
			{
				id = ((EmpfaengerArzt)datensatz).arztID;
				tabelle = EmpfaengerArzt._bezeichnungTabelle;
			}
			else if (datensatz is Kostentraeger)
			{
				id = ((Kostentraeger)datensatz).kostentraegerId;
				tabelle = Kostentraeger._bezeichnungTabelle;
			}
			else if (datensatz is VerwandtePatient)
			{
				// A relative's key is paired with the table name from VerwandteStamm, not from
				// VerwandtePatient.
				id = ((VerwandtePatient)datensatz).verwandtenNummer;
				tabelle = VerwandteStamm._bezeichnungTabelle;
			}
			else if (datensatz is Serienbriefvorlage)
			{
				id = ((Serienbriefvorlage)datensatz).sbID;
				tabelle = Serienbriefvorlage._bezeichnungTabelle;
			}
			else if (datensatz is Textbaustein)
			{
				id = ((Textbaustein)datensatz).tbID;
				tabelle = Textbaustein._bezeichnungTabelle;
			}
			else if (datensatz is EigeneMaske)
			{
				id = ((EigeneMaske)datensatz).idMaske;
				tabelle = EigeneMaske._bezeichnungTabelle;
			}
			else if (datensatz is Wordvorlagen)
			{
				id = ((Wordvorlagen)datensatz).ArztbriefvorlageID;
				tabelle = Wordvorlagen._bezeichnungTabelle;
			}
			// The record itself is passed along as well as its key and table, so the view model
			// has all three.
			VmDatensatzGesperrt vm = new VmDatensatzGesperrt(datensatz, id, tabelle);
			new FnstrDatensatzGesperrt { DataContext = vm }.ShowDialog();
		}
	}
}
