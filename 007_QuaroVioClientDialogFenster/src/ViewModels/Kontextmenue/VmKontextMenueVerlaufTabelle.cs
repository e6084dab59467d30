/*
 * Shows a patient's history table unfiltered: the constructor passes the patient record and
 * history list to the base constructor, then exposes that same list for display.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Datenstrukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.HilfsKlassenUndMethoden;
using QuaroVio.Allgemein.HilfsKlassenUndMethoden.ClientServerEreignisNachverfolgung;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Statisch;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System.Windows;


namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Fenster Änderungsverlauf tabellarisch
	/// </summary>
	public class VmKontextMenueVerlaufTabelle : VmKontextmenueTabellarischBasis
	{
		#region Konstruktoren
		/// <summary>
		/// Konstruktor für Fenster Verlauf tabellarisch
		/// </summary>
		public VmKontextMenueVerlaufTabelle(Stamm stamm, VerlaufTabelleListe lstVerlaufTabelle) : base(stamm, lstVerlaufTabelle)
		{
			// The whole list is assigned, so entries with empty values stay visible; the
			// memo-value view filters those out before assigning its own list.
			listeVerlauf = lstVerlaufTabelle;
		}
		#endregion //Konstruktoren
	}
}
