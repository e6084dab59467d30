using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using System;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEinheitendefinition;


namespace QuaroVio.Client.DialogFenster.ViewModels.Kontextmenue
{
	/// <summary>
	/// Viewmodel für Umrechnungen
	/// </summary>
	public class VmKontextmenueUmrechnen : VmDialogFensterAuswahlBasis
	{
		#region Felder und Properties

		#region private Felder
		private EinheitListe _lstEinheiten = null;
		private Einheit _ausgewaehlteEinheit = null;
		private Einheit _aktuelleEinheit = null;
		private double _wertExtern = 0;
		private double _umgerechneterWert = 0;
		private string _bezeichnungLaborparameter = null;
		private double _breiteFenster = 0;
		private Visibility _sichtbarkeitHbA1c = Visibility.Collapsed;
		#endregion //Felder

		#region Properties
#nullable enable
		/// <summary>
		/// Liste aller möglichen Einheiten des betreffenden Parameters
		/// </summary>
		public EinheitListe lstEinheiten
		{
			get { return _lstEinheiten; }
			set 
			{ 
				// No change notification is raised, so the list is expected to be set only during
				// construction.
				_lstEinheiten = value; 
			}
		}
		/// <summary>
		/// augewählte Einheit, Ziel der Umrechnung
		/// </summary>
		public Einheit? ausgewaehlteEinheit
		{
			get { return _ausgewaehlteEinheit; }
			set
			{
				//Einheit geändert für HbA1c Normalbereich
				passeHbA1cNormalbereichExternAn(_ausgewaehlteEinheit, value);
				_ausgewaehlteEinheit = value;
				HinweisEigenschaftGeaendert(nameof(ausgewaehlteEinheit));
				// Every unit change recalculates the displayed value.
				rechneUm();
			}
		}
		/// <summary>
		/// als bisher im Programm verwendete Einheit
		/// </summary>
		public Einheit? aktuelleEinheit
		{
			get { return _aktuelleEinheit; }
			set
			{
				_aktuelleEinheit = value;
				HinweisEigenschaftGeaendert(nameof(aktuelleEinheit));
			}
		}

		/// <summary>
		/// Wert der Untersuchung, zum Umrechnen
		/// </summary>
		public double wertExtern
		{
			get { return _wertExtern; }
			set
			{
				_wertExtern = value;
				HinweisEigenschaftGeaendert(nameof(wertExtern));
				// Every change to the input value recalculates the displayed value.
				rechneUm();
			}
		}
		/// <summary>
		/// umgerechneter Wert, welcher dem Benutzer angezeigt wird; noch - nicht oder nicht entgültig - eingetragen ist
		/// </summary>
		public double umgerechneterWert
		{
			get { return _umgerechneterWert; }
			set
			{
				_umgerechneterWert = value;
				HinweisEigenschaftGeaendert(nameof(umgerechneterWert));
			}
		}
		/// <summary>
		/// Bezeichnung des Untersuchungsparameters
		/// </summary>
		public string bezeichnungLaborparameter
		{
			get { return _bezeichnungLaborparameter; }
			set
			{
				_bezeichnungLaborparameter = value;
				HinweisEigenschaftGeaendert(nameof(bezeichnungLaborparameter));
			}
		}

		/// <summary>
		/// Breite des Fensters
		/// </summary>
		public double BreiteFenster
		{
			get { return _breiteFenster; }
			set 
			{ 
				_breiteFenster = value;
				HinweisEigenschaftGeaendert(nameof(BreiteFenster));
			}
		}

		/// <summary>
		/// Sichtbarkeit der HbA1c Umrechnungsnotizen und -felder
		/// </summary>
		public Visibility sichtbarkeitHbA1c
		{
			get { return _sichtbarkeitHbA1c; }
			set 
			{ 
				_sichtbarkeitHbA1c = value;
				HinweisEigenschaftGeaendert(nameof(sichtbarkeitHbA1c));
			}
		}
#nullable restore

		#endregion

		#endregion //Felder und Properties

		#region Konstruktoren

		#region Konstante

		/// <summary>
		/// Konstante Fensterbreite Umrechnungskontextmenü
		/// </summary>
		private const double BREITEFENSTERKONTEXTMENUE = 475;
		#endregion //Konstante
		/// <summary>
		/// Konstruktor für Fenster Umrechnungen
		/// </summary>
		public VmKontextmenueUmrechnen(einheitendefinitionParameter einheit, Einheitendefinition einheitendefinition, 
																	 double bisherigerWert, DateTime datum, string beschriftung)
		{
			BreiteFenster = BREITEFENSTERKONTEXTMENUE;

			if (string.IsNullOrEmpty(beschriftung))
			{
				// Without a given caption, the localized name of the parameter is used.
				beschriftung = SprachDateien.ladeWoerterbuchEintragAusEnum<einheitendefinitionParameter>(einheit);
			}
			bezeichnungLaborparameter = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbWertErsetzt", beschriftung);

			//wenn bestimmte Laborwerte aus gui übergeben werden,
			//so muss beim Holen der "einheitendefinitionAus XML" diese zu einem allgemeinen Begriff umgekehrt werden, damit zu CastingXML passt.
			if (einheit.Equals(einheitendefinitionParameter.Erythrozyten) ||
				einheit.Equals(einheitendefinitionParameter.Leukozyten) ||
				einheit.Equals(einheitendefinitionParameter.Thrombozyten))
			{
				// The blood count subtypes share one unit file. They are looked up under Blutbild
				// so that the XML attribute and the unit definition match. From here on, einheit
				// holds the mapped value.
				einheit = einheitendefinitionParameter.Blutbild;
			}
			XMLDateiAttribute? eAttribut = SprachDateien.ladeAttribut<einheitendefinitionParameter, XMLDateiAttribute>(einheit);
			// Stays empty if the parameter has no XML attribute.
			string xmlDateien = "";
			if (null != eAttribut)
			{
				xmlDateien = eAttribut.bezeichnungXMLDatei;
			}
			lstEinheiten = Einheit.ladeEinheiten(xmlDateien);
			aktuelleEinheit = einheitendefinition.holeEinheit(einheit);
			// Initially the source and target units are the same, so the first conversion is an
			// identity.
			ausgewaehlteEinheit = aktuelleEinheit;
			// The wertExtern setter has already run rechneUm; the next line sets the starting
			// value explicitly.
			wertExtern = bisherigerWert;
			umgerechneterWert = bisherigerWert;
			// Hidden by default; the HbA1c subclass switches it back on after this constructor.
			sichtbarkeitHbA1c = Visibility.Collapsed;
		}

		#endregion //Konstruktoren

		#region Methoden

		#region protected

		/// <summary>
		/// Umrechnungen werden abhängig des Parameters jeweils in entsprechenden Methoden umgesetzt
		/// </summary>
		protected virtual void rechneUm()
		{
			// Converts from the unit chosen in the dialog into the unit the program uses.
			umgerechneterWert = rechneWertUm(wertExtern, ausgewaehlteEinheit, aktuelleEinheit);
		}
		
		/// <summary>
		/// rechneWertUm
		/// </summary>
		/// <param name="wertZumUmrechnen">nicht umgerechneter, ursprünglicher Wert, welcher geändert werden soll</param>
		/// <param name="einheitBisher">Einheit, welche aktuell dem Wert zugeordnet ist</param>
		/// <param name="einheitNeu">neue Einheit, in welche umzurechnen ist</param>
		/// <returns>neu berechneter Wert</returns>
		protected double rechneWertUm(double wertZumUmrechnen, Einheit einheitBisher, Einheit einheitNeu)
		{
			return rechneWertUm(wertZumUmrechnen, einheitBisher, einheitNeu, ermittleAnzahlNachkommastellen(einheitNeu));
		}

		/// <summary>
		/// rechneWertUm
		/// </summary>
		/// <param name="wertZumUmrechnen">nicht umgerechneter, ursprünglicher Wert, welcher geändert werden soll</param>
		/// <param name="einheitBisher">Einheit, welche aktuell dem Wert zugeordnet ist</param>
		/// <param name="einheitNeu">neue Einheit, in welche umzurechnen ist</param>
		/// <param name="anzahlNachkommastellen">Anzahl der anzuzeigenden Nachkommastellen</param>
		/// <returns>neu berechneter Wert</returns>
		protected double rechneWertUm(double wertZumUmrechnen, Einheit einheitBisher, Einheit einheitNeu, int anzahlNachkommastellen)
		{
			double umgerechneterWertBerechnet = wertZumUmrechnen;
			// The initial assignment above is overwritten here.
			umgerechneterWertBerechnet = Einheit.rechneWertInAndereEinheitUm(wertZumUmrechnen, einheitBisher, einheitNeu);
			
			umgerechneterWertBerechnet = Math.Round(umgerechneterWertBerechnet, anzahlNachkommastellen);
			// Results of zero or below, including those that round to 0, are reported as 0.
			if (umgerechneterWertBerechnet <= 0)
			{
				umgerechneterWertBerechnet = 0;
			}

			return umgerechneterWertBerechnet;
		}

		/// <summary>
		/// aktuelle Anzahl der Nachkommastellen ermitteln
		/// wenn in XML vorgegeben: wird diese Anzahl verwendet
		/// wenn in XML nicht vorgegeben: dann 3 Stellen
		/// </summary>
		/// <param name="einheit">Einheit, bei der die Anzahl der anzuzeigenden Stellen ermittelt werden soll</param>
		protected int ermittleAnzahlNachkommastellen(Einheit einheit)
		{
			// Falls back to 3 decimals when the unit defines no number of digits.
			int anzahlNachkommastellen = 3;
			if (!string.IsNullOrEmpty(Einheit.holeStellen(einheit)))
			{
				anzahlNachkommastellen = Einheit.holeAnzahlNachkommastellen(einheit);
			}
			return anzahlNachkommastellen;
		}

		/// <summary>
		/// Anpassung des interne HbA1c-Normalbereichs interne Einheit (%) bei Einheitänderung via Viewmodel
		/// </summary>
		/// <param name="einheitBisher">aktuell zu konvertierende Einheit</param>
		/// <param name="einheitNeu">neue Einheit, in die umzuwandeln ist</param>
		protected virtual void passeHbA1cNormalbereichExternAn(Einheit einheitBisher, Einheit einheitNeu)
		{
		}

		protected override bool kannAusgewaehltWerden()
		{
			// Confirming requires a positive input value, so 0 or negative input cannot be
			// accepted.
			return wertExtern > 0;
		}


		#endregion //protected

		#endregion Methoden




	}
}
