using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Runtime.Serialization;
using System.Windows;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Daten.Datenstrukturen
{
	/// <summary>
	/// Basisklasse für alle Untersuchungen
	/// </summary>
	[DataContract]
	public abstract class BasisUntersuchungsdaten : BasisEingabeDatum
	{
		//Unterklassen

		/// <summary>
		/// Patientenstammdaten
		/// </summary>
		private struktStammdaten _strktStammdaten;

		/// <summary>
		/// Einheitendefinition
		/// </summary>
		private Einheitendefinition _einheitendefinition;
		#region Konstanten maximale Werte

		/// <summary>
		/// Minimum Blutdruck diastolisch
		/// </summary>
		private const int BLUTDRUCKDIASTOLISCHMINIMUM = 30;

		/// <summary>
		/// Maximum Blutdruck diastolisch
		/// </summary>
		private const int BLUTDRUCKDIASTOLISCHMAXIMUM = 140;

		/// <summary>
		/// Minimum Blutdruck systolisch
		/// </summary>
		private const int BLUTDRUCKSYSTOLISCHMINIMUM = 60;

		/// <summary>
		/// Maximum Blutdruck systolisch
		/// </summary>
		private const int BLUTDRUCKSYSTOLISCHMAXIMUM = 300;

		/// <summary>
		/// Minimum Größe
		/// </summary>
		private const int GROESSEMINIMUM = 30;

		/// <summary>
		/// Maximum Größe
		/// </summary>
		private const int GROESSEMAXIMUM = 250;

		/// <summary>
		/// Minimum Gewicht
		/// </summary>
		private const int GEWICHTMINIMUM = 1;

		/// <summary>
		/// Maximum Gewicht
		/// </summary>
		private const int GEWICHTMAXIMUM = 250;
		#endregion

		#region Konstanten maximale Werte der Untersuchungen

		/// <summary>
		/// Minimum Blutdruck MAD
		/// </summary>
		protected const int BLUTDRUCKMADMINIMUM = 30;

		/// <summary>
		/// Maximum Blutdruck MAD
		/// </summary>
		protected const int BLUTDRUCKMADMAXIMUM = 200;
		#endregion

		/// <summary>
		/// Patientenstammdaten
		/// </summary>
		public struktStammdaten strktStammdaten
		{
			get { return _strktStammdaten; }
			set { _strktStammdaten = value; HinweisEigenschaftGeaendert(nameof(strktStammdaten)); }
		}

		/// <summary>
		/// Einheitendefinition
		/// </summary>
		public Einheitendefinition einheitendefinition
		{
			get { return _einheitendefinition; }
			set { _einheitendefinition = value; HinweisEigenschaftGeaendert(nameof(einheitendefinition)); }
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public BasisUntersuchungsdaten()
		{
		}

		/// <summary>
		/// Berechnung des BMIs
		/// </summary>
		/// <param name="gew">Gewicht</param>
		/// <param name="gros">Größe</param>
		/// <returns></returns>
		protected double berechneBMI(double gew, double gros)
		{
			double x = 0;
			// The division to metres happens before the positivity check; a height of 0 gives 0
			// here and is then excluded by the condition below.
			double groesseInMeter = gros / 100;

			// Both values must be positive; otherwise the result stays 0, so callers read 0 as "no
			// BMI". Height is taken in centimetres: 180 cm and 81 kg give 81 / (1.8 * 1.8) = 25.0.
			if ((gros > 0) && (gew > 0))
			{
				x = gew / (groesseInMeter * groesseInMeter);
			}
			return x;
		}

		/// <summary>
		/// Prüfung auf leeres Datum
		/// </summary>
		/// <param name="datum">Datum</param>
		/// <param name="zeigeMeldung">Zeige Meldung</param>
		/// <returns>Datum leer</returns>
		protected bool PruefeDatumLeer(DateTime? datum, bool zeigeMeldung)
		{
			// Unlike istDatumLeer, the warning is optional here, so callers can test for an empty
			// date without showing a message.
			if (!datum.HasValue)
			{
				if (zeigeMeldung)
				{
					MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungDatumsfeldLeer"), ladeZeichenKetten("wbEingabeFehlend"));
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Prüft die Blutdruckwerte
		/// </summary>
		/// <param name="rrsys"></param>
		/// <param name="rrdias"></param>
		/// <returns></returns>
		protected bool validiereBlutdruck(int rrsys, int rrdias)
		{
			// A missing value (0) on either side is not an error, so the systolic/diastolic
			// comparison is skipped until both fields are filled.
			if ((rrsys == 0) || (rrdias == 0))
			{
				return true;
			}

			// The diastolic value is passed first as the smaller operand, so a diastolic reading
			// above the systolic one fails the comparison.
			if (!validierungVergleich(rrdias, rrsys, "wbMeldungWarnungVergleichWertFalschMaskulinum",
					ladeZeichenKetten("wbBlutdruckSystolischNominativ"), ladeZeichenKetten("wbBlutdruckDiastolischNominativ")))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Prüft die Blutdruckwerte diastolisch
		/// </summary>
		/// <param name="rrsys">RRsys</param>
		/// <param name="rrdias">RRdias</param>
		/// <returns></returns>
		protected bool validiereBlutdruckDiastolisch(int rrsys, int rrdias)
		{
			// With validation switched off every value is accepted, including values outside the
			// ranges.
			if (!validierungErlaubt)
			{
				return true;
			}

			if (!validiereBlutdruck(rrsys, rrdias))
			{
				return false;
			}

			// The range check runs even when rrdias is 0; whether 0 passes depends on
			// ueberpruefeBereich, since 0 is below the minimum of 30.
			if (!ueberpruefeBereich(rrdias, BLUTDRUCKDIASTOLISCHMINIMUM, BLUTDRUCKDIASTOLISCHMAXIMUM))
			{
				return false;
			}

			// The entry is still accepted here; the warning only asks for the missing systolic
			// value.
			if ((rrdias != 0) && (rrsys == 0))
			{
				MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungBlutdruckSystolischAusfuellen"));
			}
			return true;
		}

		/// <summary>
		/// Prüft die Blutdruckwerte systolisch
		/// </summary>
		/// <param name="rrsys">RRsys</param>
		/// <param name="rrdias">RRdias</param>
		/// <returns></returns>
		protected bool validiereBlutdruckSystolisch(int rrsys, int rrdias)
		{
			if (!validierungErlaubt)
			{
				return true;
			}

			if (!validiereBlutdruck(rrsys, rrdias))
			{
				return false;
			}
			// Systolic values must lie in 60 to 300, wider than the diastolic range of 30 to 140.
			return ueberpruefeBereich(rrsys, BLUTDRUCKSYSTOLISCHMINIMUM, BLUTDRUCKSYSTOLISCHMAXIMUM);
		}

		/// <summary>
		/// Prüft die Größenangabe
		/// </summary>
		/// <param name="groesse">Angabe Größe</param>
		/// <returns></returns>
		protected bool validiereGroesse(double groesse)
		{
			if (!validierungErlaubt)
			{
				return true;
			}

			// A height of 0 means "not entered" and is accepted; only entered values must lie in
			// 30 to 250.
			if (groesse == default)
			{
				return true;
			}

			return ueberpruefeBereich(groesse, GROESSEMINIMUM, GROESSEMAXIMUM);
		}

		/// <summary>
		/// Prüft das Gewicht
		/// </summary>
		/// <param name="gew">Angabe Gewicht</param>
		/// <returns></returns>
		protected bool validiereGewicht(double gew)
		{
			if (!validierungErlaubt)
			{
				return true;
			}

			// A weight of 0 means "not entered" and is accepted; only entered values must lie in 1
			// to 250.
			if (gew == default)
			{
				return true;
			}

			return ueberpruefeBereich(gew, GEWICHTMINIMUM, GEWICHTMAXIMUM);
		}

		/// <summary>
		/// Prüft die Blutdruckwerte MAD
		/// </summary>
		/// <param name="wertMin">Wert Minimum</param>
		/// <param name="wertMax">Wert Maximum</param>
		/// <param name="woerterbuchSchluesselWert">Schlüssel Meldung Alternativtext</param>
		/// <returns></returns>
		protected bool validiereMinimumMaximum(double wertMin, double wertMax, string woerterbuchSchluesselWert)
		{
			if (!validierungErlaubt)
			{
				return true;
			}

			// If either bound is 0 the pair counts as incomplete and is accepted without
			// comparison.
			if ((wertMax == 0) || (wertMin == 0))
			{
				return true;
			}

			// Minimum is passed as the smaller operand, so a minimum above the maximum fails; the
			// dictionary key names the measured quantity in the message.
			if (!validierungVergleich(wertMin, wertMax, "wbMeldungWarnungVergleichWertFalschNeutrum",
				ladeZeichenKetten(woerterbuchSchluesselWert), ladeZeichenKetten("wbMaximum"), ladeZeichenKetten("wbMinimum")))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Setzt die Einheitendefinition zu einem Datum
		/// </summary>
		/// <param name="datum"></param>
		protected void setzeEinheitendefinition(DateTime datum)
		{
			// The unit definition is chosen by date from the list stored in the application
			// properties; that list must be registered there before this is called, or the cast
			// fails.
			this.einheitendefinition = ((EinheitendefinitionListe)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(datum);
		}

		#region Untersuchungsdatum validieren
		/// <summary>
		/// Prüft das Untersuchungsdatum
		/// </summary>
		/// <param name="udat">Datum</param>
		/// <param name="lstTermine">ListeTermine</param>
		/// <param name="strktStamm">Patientenstammdaten</param>
		/// <param name="validiereDoppeltesDatum">Prüfung auf doppeltes Datum</param>
		/// <returns>Ergebnis</returns>
		protected static bool validiereUntersuchungsdatum(DateTime udat, TerminListe lstTermine, struktStammdaten strktStamm, bool validiereDoppeltesDatum)
		{
			// Forwards to the nullable overload so both overloads apply the same rules.
			return validiereUntersuchungsdatum((DateTime?)udat, lstTermine, strktStamm, validiereDoppeltesDatum);
		}

		/// <summary>
		/// Prüft das Untersuchungsdatum
		/// </summary>
		/// <param name="udat">Datum</param>
		/// <param name="lstTermine">ListeTermine</param>
		/// <param name="strktStamm">Patientenstammdaten</param>
		/// <param name="validiereDoppeltesDatum">Prüfung auf doppeltes Datum</param>
		/// <returns>Ergebnis</returns>
		public static bool validiereUntersuchungsdatum(DateTime? udat, TerminListe lstTermine, struktStammdaten strktStamm, bool validiereDoppeltesDatum)
		{
			// Order matters: an empty date is reported first, then the date is checked against the
			// patient, and only a valid date is checked for duplicates, so at most one warning
			// appears.
			if (istDatumLeer(udat))
			{
				return false;
			}

			if (!validiereDatumPatientenbezogen(udat, "wbUntersuchungsdatum", strktStamm))
			{
				return false;
			}

			// The duplicate check only takes effect when validiereDoppeltesDatum is set, for
			// example when editing an existing examination whose own date is already in the list.
			if (istDatumDoppeltVorhanden(lstTermine, udat, validiereDoppeltesDatum))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Prüft ob das Datum leer ist
		/// </summary>
		/// <param name="datum">Datum</param>
		/// <returns>Ergebnis</returns>
		public static bool istDatumLeer(DateTime? datum)
		{
			if (!datum.HasValue)
			{
				// This variant always shows the warning, unlike PruefeDatumLeer.
				MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungDatumsfeldLeer"), ladeZeichenKetten("wbEingabeFehlend"));
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Prüfung ob das Datum bereits vorhanden ist
		/// </summary>
		/// <param name="lstTermine">Terminliste</param>
		/// <param name="udat">Datum</param>
		/// <param name="validiereDoppeltesDatum">Prüfung auf doppeltes Datum</param>
		/// <returns>Ergebnis</returns>
		protected static bool istDatumDoppeltVorhanden(TerminListe lstTermine, DateTime? udat, bool validiereDoppeltesDatum)
		{
			// Short-circuit: when duplicates are not checked, the list is not searched and no
			// message is shown.
			return (validiereDoppeltesDatum) && istDatumDoppeltVorhanden(lstTermine, udat, "wbMeldungDatumDoppeltPatient");
		}

		/// <summary>
		/// Prüft ob das Datum bereits vorhanden ist
		/// </summary>
		/// <param name="lstTermine">Terminliste</param>
		/// <param name="datum">Datum</param>
		/// <param name="wbSchluesselMeldungDoppelt">Wörterbuch Schlüssel Meldung Datum Doppelt</param>
		/// <returns>Ergebnis</returns>
		public static bool istDatumDoppeltVorhanden(TerminListe lstTermine, DateTime? datum, string wbSchluesselMeldungDoppelt)
		{
			// A null appointment list counts as "no duplicate".
			if (lstTermine != null)
			{
				if (lstTermine.enthaeltUntersuchung(datum))
				{
					MeldungWarnung.meldung(ladeZeichenKetten(wbSchluesselMeldungDoppelt), ladeZeichenKetten("wbDatumDoppelt"));
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Prüft das Datum und liefert Meldungen wenn es nicht gültig ist
		/// </summary>
		/// <param name="datumNullable">Datum</param>
		/// <param name="woerterbucheintrag">Wörterbucheintrag</param>
		/// <param name="strktStamm">Patientenstammdaten</param>
		/// <returns></returns>
		protected static bool validiereDatumPatientenbezogen(DateTime? datumNullable, string woerterbucheintrag, struktStammdaten strktStamm)
		{
			// An empty date passes here; rejecting empty dates is left to the caller, as
			// validiereUntersuchungsdatum does with istDatumLeer.
			if (!datumNullable.HasValue)
			{
				return true;
			}

			// Checks run in this order: future date, age limits, then date of death; the first
			// failure stops the rest and its message is the only one shown.
			if (!validierungDatumZukunft(datumNullable, ladeZeichenKetten(woerterbucheintrag)))
			{
				return false;
			}

			if (!validiereDatumAlter(datumNullable, strktStamm))
			{
				return false;
			}

			if (!validierungDatumTodestag(datumNullable, strktStamm, ladeZeichenKetten(woerterbucheintrag)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validierung des Datums bezüglich des Todestages
		/// </summary>
		/// <param name="datum">Datum</param>
		/// <param name="strktStamm">Patientenstammdaten</param>
		/// <param name="woerterbucheintrag">Wörterbucheintrag</param>
		/// <returns></returns>
		protected static bool validierungDatumTodestag(DateTime? datum, struktStammdaten strktStamm, string woerterbucheintrag)
		{
			// Living patients have no date of death, so there is no upper limit from this side.
			if (!strktStamm.todesdatum.HasValue)
			{
				return true;
			}

			// Fails when the date lies after the date of death; the message names the field and
			// "date of death".
			return vergleicheDatum(datum, strktStamm.todesdatum, "wbMeldungDatumNachDatum", woerterbucheintrag, ladeZeichenKetten("wbTodestag"));
		}

		/// <summary>
		/// Prüft das Datum bezüglich der Altersgrenzen
		/// </summary>
		/// <param name="datumNullable">Datum</param>
		/// <param name="strktStamm">Patientenstammdaten</param>
		/// <returns></returns>
		protected static bool validiereDatumAlter(DateTime? datumNullable, struktStammdaten strktStamm)
		{
			double alter = berechneAlter(datumNullable, strktStamm);

			// An age above 130 years at the examination date is rejected as implausible; the short
			// message shows the age rounded to whole years.
			if (alter > 130)
			{
				MeldungWarnung.meldung(ladeZeichenKetten("wbMeldungAlterZuHoch"), ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungAlterZuHochKurz", Math.Round(alter, 0).ToString()));
				return false;
			}
			else if (alter < 0)
			{
				MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen("wbMeldungDatumKleinerGeburtsdatum",
					strktStamm.holeZeichenketteGeschlechtsabhaengig()));
				return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Berechnung des Alters
		/// </summary>
		/// <param name="datum">Datum</param>
		/// <param name="strktStamm">Struktur Stammdaten</param>
		/// <returns></returns>
		public static double berechneAlter(DateTime? datum, struktStammdaten strktStamm)
		{
			return BasisEingabe.berechneAlter(datum, strktStamm.geburtsdatum);
		}
	}
}
