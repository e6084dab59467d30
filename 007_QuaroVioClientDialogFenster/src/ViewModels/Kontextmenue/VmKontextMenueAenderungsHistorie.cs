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
using System;
using System.Windows;


namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Fenster Änderungsverlauf
	/// </summary>
	public class VmKontextMenueAenderungsHistorie : VmDialogFensterBasis
	{
		#region Konstante
		/// <summary>
		/// Konstante VERSIONAENDERUNGENDPV
		/// </summary>
		private const string VERSIONAENDERUNGENDPV = "v5.3g";
		/// <summary>
		/// Konstante VERSIONAENDERUNGENSWEET
		/// </summary>
		private const string VERSIONAENDERUNGENSWEET = "7.17";

		#endregion

		#region Felder und Properties

		#region private Felder
		/// <summary>
		/// Angaben zum Patienten
		/// </summary>
		private string _angabenPatient = null;
		/// <summary>
		/// Datum der Untersuchung
		/// </summary>
		private DateTime _datumUntersuchung;
		/// <summary>
		/// Sichtbarkeit Datum
		/// </summary>
		private Visibility _sichtbarkeitUntersuchungsdatum;
		/// <summary>
		/// Merkmal, welches überarbeitet wird
		/// </summary>
		private string _beschriftungMerkmal = null;
		/// <summary>
		/// aktuellerWert
		/// </summary>
		private string _aktuellerWert = null;
		/// <summary>
		/// Liste der bisherigen, an das Viewmodel übergebenen Änderungen
		/// </summary>
		private AenderungsHistorieListe _listeAenderungen = null;		
		#endregion //Felder

		#region Properties
		/// <summary>
		/// Angaben zum Patienten
		/// </summary>
		public string angabenPatient
		{
			get { return _angabenPatient; }
			set
			{
				_angabenPatient = value;
				HinweisEigenschaftGeaendert(nameof(angabenPatient));
			}
		}
		/// <summary>
		/// Datum des Eintrags in der Änderungshistorie
		/// </summary>
		public DateTime datumUntersuchung
		{
			get { return _datumUntersuchung; }
			set 
			{ 
				_datumUntersuchung = value;
				HinweisEigenschaftGeaendert(nameof(datumUntersuchung));
			}
		}
		/// <summary>
		/// Sichtbarkeit Datum Änderungshistorie
		/// </summary>
		public Visibility sichtbarkeitUntersuchungsdatum
		{
			get { return _sichtbarkeitUntersuchungsdatum; }
			set
			{
				_sichtbarkeitUntersuchungsdatum = value;
				HinweisEigenschaftGeaendert(nameof(sichtbarkeitUntersuchungsdatum));
			}
		}
		/// <summary>
		/// Merkmal, welches überarbeitet wird
		/// </summary>
		public string beschriftungMerkmal
		{
			get { return _beschriftungMerkmal; }
			set 
			{ 
				_beschriftungMerkmal = value;
				HinweisEigenschaftGeaendert(nameof( beschriftungMerkmal));
			}
		}
		/// <summary>
		/// aktuellerWert
		/// </summary>
		public string aktuellerWert
		{
			get { return _aktuellerWert; }
			set
			{
				_aktuellerWert = value;
				HinweisEigenschaftGeaendert(nameof(aktuellerWert));
			}
		}
		/// <summary>
		/// Liste der bisherigen, an das Viewmodel übergebenen Änderungen
		/// </summary>
		public AenderungsHistorieListe listeAenderungen
		{
			get { return _listeAenderungen; }
			set
			{
				_listeAenderungen = value;
			}
		}


		/// <summary>
		/// Gib die "Bis-Versionsnummer der Anzeige der Änderungen in String zurück
		/// </summary>
		public string versionsnummerAenderungenZuerst
		{
			get
			{
				// The version shown as the start of the change display depends on the type of
				// centre.
				if(istSWEETZentrum)
				{
					return VERSIONAENDERUNGENSWEET;
				}

				return VERSIONAENDERUNGENDPV;
			}
		}

		#endregion

		#endregion

		#region Konstruktoren
		/// <summary>
		/// Konstruktor für Fenster Änderungshistorie
		/// </summary>
		public VmKontextMenueAenderungsHistorie(Stamm stamm, DateTime untersuchungsdatum, 
			string merkmal, string wertAktuell, string wertEingabe, AenderungsHistorieListe aenderungen)
		{
			angabenPatient = stamm.bezeichnungNameGeburtsdatum;

			datumUntersuchung = untersuchungsdatum;
			// DateTime.MinValue means no examination date. The date field is then hidden;
			// otherwise it keeps the default value of its field.
			if (datumUntersuchung == DateTime.MinValue)
			{
				sichtbarkeitUntersuchungsdatum = Visibility.Collapsed;
			}

			beschriftungMerkmal = merkmal;
			// The displayed current value is the input value. wertAktuell is handed to the list as
			// its first element.
			aktuellerWert = wertEingabe;
			listeAenderungen = aenderungen;
			// aenderungen must not be null, and the list is changed in place.
			listeAenderungen.setzeErstesListenElement(wertAktuell);
		}

		#endregion //Konstruktoren
	}
}
