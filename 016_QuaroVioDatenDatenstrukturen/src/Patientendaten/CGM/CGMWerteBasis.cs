/*
 * Holds the manually entered summary values of a CGM evaluation as properties that notify on
 * change: mean glucose, coefficient of variation, time in range, the high and low shares and scans
 * per day. It also derives display text and a GMI from them. Each setter stores its value and then
 * calls HinweisEigenschaftGeaendert with the property name; only the coefficient-of-variation
 * setter checks its input first. setzeBeschriftungen resolves the unit definition valid for
 * untersuchungsdatum into aktuelleEinheit and builds the seven range labels from paired mmol/l and
 * mg/dl thresholds, choosing the pair by the blood-glucose unit's storage value.
 * ErmittleBezeichnungGrenzwert and ermittleBezeichnungGlukoseAnteilAttribut render single
 * thresholds the same way, and the static berechneHbA1cFuerGmiMmol overloads turn a mean glucose
 * into a GMI expressed in the HbA1c unit.
 */
using QuaroVio.Allgemein.AttributKlassen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenCGMS;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using System;
using System.Runtime.Serialization;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.CGM
{
	/// <remarks>
	///   Erstellt:        19.11.2018<br/>
	///   Letzte Änderung: 26.03.2020
	/// </remarks>
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatient]
	public abstract class CGMWerteBasis : BasisUntersuchungsdatenPatient
	{
		/// <summary>
		/// Unit definition for the examination date, shared by the label methods:
		/// setzeBeschriftungen always refreshes it, ErmittleBezeichnungGrenzwert fills it only when
		/// null, and ermittleBezeichnungGlukoseAnteil returns an empty string while it is still
		/// null.
		/// </summary>
		protected Einheitendefinition aktuelleEinheit;
		/// <summary>
		/// Format strings that can be handed to holeWertArztbrief as its format argument.
		/// </summary>
		protected const string FORMATPROZENT = "P";
		protected const string FORMATNACHKOMMASTELLEN = "F2";
		/// <summary>
		/// Range thresholds in mg/dl, each paired with an mmol/l constant below (54/3.0, 70/3.9,
		/// 180/10.0, 250/13.9), so a label shows the number for the configured unit directly
		/// instead of converting it.
		/// </summary>
		protected const int GLUKOSEANTEILSEHRNIEDRIGMGDL = 54;
		protected const int GLUKOSEANTEILNIEDRIGMGDL = 70;
		protected const int GLUKOSEANTEILHOCHMGDL = 180;
		protected const int GLUKOSEANTEILSEHRHOCHMGDL = 250;
		protected const double GLUKOSEANTEILSEHRNIEDRIGMMOLL = 3.0;
		protected const double GLUKOSEANTEILNIEDRIGMMOLL = 3.9;
		protected const double GLUKOSEANTEILHOCHMMOLL = 10.0;
		protected const double GLUKOSEANTEILSEHRHOCHMMOLL = 13.9;
		/// <summary>
		/// Not nullable, unlike the other values, so an unset mean reads as 0, which
		/// berechneHbA1cFuerGmiMmol treats as no result.
		/// </summary>
		private double _sensorMittelwert;
		/// <summary>
		/// These stay null until a value is assigned; holeWertArztbrief turns null into an empty
		/// string.
		/// </summary>
		private double? _sensorVariationskoeffizient;
		private double? _sensorAnteilGlukoseHoch;
		private double? _sensorAnteilGlukoseHochZwischenbereich;
		private double? _sensorAnteilGlukoseSehrHoch;
		private double? _sensorTimeInRange;
		private double? _sensorAnteilGlukoseNiedrig;
		private double? _sensorAnteilGlukoseNiedrigZwischenbereich;
		private double? _sensorAnteilGlukoseSehrNiedrig;
		private double? _sensorScansProTag;

		/// <summary>
		/// Start empty and are filled only when setzeBeschriftungen assigns the matching
		/// properties.
		/// </summary>
		private string _beschriftungGlukoseAnteilSehrHoch = string.Empty;
		private string _beschriftungGlukoseAnteilHoch = string.Empty;
		private string _beschriftungGlukoseAnteilHochZwischenbereich = string.Empty;
		private string _beschriftungGlukoseAnteilNiedrig = string.Empty;
		private string _beschriftungGlukoseAnteilNiedrigZwischenbereich = string.Empty;
		private string _beschriftungGlukoseAnteilSehrNiedrig = string.Empty;
		private string _beschriftungGlukoseAnteilTIR = string.Empty;


		/// <summary>
		/// 24 Stunden-Mittelwert des Glukosespiegels (auch durchschnittlicher Glukosewert genannt)
		/// </summary>
		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell]
		[Arztbrief("arztbriefSensorMittelwert", 4, "wbMilligrammProDeziliterKurz")]
		[Woerterbucheintrag("wbGlukoseDurchschnittliche")]
		[VomBenutzerAenderbar]
		[DataMember(Name = "mittelwert")]
		public double sensorMittelwert
		{
			get { return _sensorMittelwert; }
			set
			{
				_sensorMittelwert = value;
				// Notification comes after the store, so a listener reading the property gets the
				// new value.
				HinweisEigenschaftGeaendert("sensorMittelwert");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell]
		[Arztbrief("arztbriefSensorVariationskoeffizient", 6, "wbZeichenProzent")]
		[Woerterbucheintrag("wbVariationskoeffizient")]
		[VomBenutzerAenderbar]
		public double? sensorVariationskoeffizient
		{
			get { return _sensorVariationskoeffizient; }
			set
			{
				// A rejected value leaves the field unchanged and raises no notification, so an
				// entry of 120 is dropped after the warning while the previous value stays.
				if (pruefeProzentwert(value))
				{
					_sensorVariationskoeffizient = value;
					HinweisEigenschaftGeaendert("sensorVariationskoeffizient");
				}
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(istBestandteilBerechnungAnteile = true, ArtAnteilGlukose = AnteilGlukose.hoch, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Gesamtwert)]
		[Arztbrief("arztbriefSensorAnteilGlukoseHoch", 9, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.Hoch)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseHoch
		{
			get { return _sensorAnteilGlukoseHoch; }
			set
			{
				_sensorAnteilGlukoseHoch = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseHoch");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.hoch, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Zwischenbereich)]
		[Arztbrief("arztbriefSensorAnteilGlukoseHochZwischenbereich", 8, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.HochZwischenbereich)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseHochZwischenbereich
		{
			get { return _sensorAnteilGlukoseHochZwischenbereich; }
			set
			{
				_sensorAnteilGlukoseHochZwischenbereich = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseHochZwischenbereich");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.hoch, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.SehrExtrem)]
		[Arztbrief("arztbriefSensorAnteilGlukoseSehrHoch", 7, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.SehrHoch)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseSehrHoch
		{
			get { return _sensorAnteilGlukoseSehrHoch; }
			set
			{
				_sensorAnteilGlukoseSehrHoch = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseSehrHoch");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(istBestandteilBerechnungAnteile = true)]
		[Arztbrief("arztbriefSensorTimeInRange", 10, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.TimeInRange)]
		[AnmerkungenWoerterbucheintrag("wbTimeInRangeInfo")]
		[VomBenutzerAenderbar]
		public double? sensorTimeInRange
		{
			get { return _sensorTimeInRange; }
			set
			{
				_sensorTimeInRange = value;
				HinweisEigenschaftGeaendert("sensorTimeInRange");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(istBestandteilBerechnungAnteile = true, ArtAnteilGlukose = AnteilGlukose.niedrig, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Gesamtwert)]
		[Arztbrief("arztbriefSensorAnteilGlukoseNiedrig", 11, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.Niedrig)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseNiedrig
		{
			get { return _sensorAnteilGlukoseNiedrig; }
			set
			{
				_sensorAnteilGlukoseNiedrig = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseNiedrig");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.niedrig, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.Zwischenbereich)]
		[Arztbrief("arztbriefSensorAnteilGlukoseNiedrigZwischenbereich", 12, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.NiedrigZwischenbereich)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseNiedrigZwischenbereich
		{
			get { return _sensorAnteilGlukoseNiedrigZwischenbereich; }
			set
			{
				_sensorAnteilGlukoseNiedrigZwischenbereich = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseNiedrigZwischenbereich");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell(ArtAnteilGlukose = AnteilGlukose.niedrig, ArtAnteilGlukoseEingruppierungExtreme = AnteilGlukoseEingruppierungExtreme.SehrExtrem)]
		[Arztbrief("arztbriefSensorAnteilGlukoseSehrNiedrig", 13, "wbZeichenProzent")]
		[Woerterbucheintrag(ArtAnteilGlukose.SehrNiedrig)]
		[VomBenutzerAenderbar]
		public double? sensorAnteilGlukoseSehrNiedrig
		{
			get { return _sensorAnteilGlukoseSehrNiedrig; }
			set
			{
				_sensorAnteilGlukoseSehrNiedrig = value;
				HinweisEigenschaftGeaendert("sensorAnteilGlukoseSehrNiedrig");
			}
		}


		/// <remarks>
		///   Erstellt:        07.11.2018<br/>
		///   Letzte Änderung: 07.11.2018
		/// </remarks>
		[CGMSEingabeManuell]
		[Arztbrief("arztbriefSensorScansProTag", 15)]
		[Woerterbucheintrag("wbScansAnzahlProTag")]
		[VomBenutzerAenderbar]
		public double? sensorScansProTag
		{
			get { return _sensorScansProTag; }
			set
			{
				_sensorScansProTag = value;
				HinweisEigenschaftGeaendert("sensorScansProTag");
			}
		}


		/// <summary>
		/// Label properties notify like the value properties, so listeners of
		/// HinweisEigenschaftGeaendert see the texts written by setzeBeschriftungen.
		/// </summary>
		public string BeschriftungGlukoseAnteilSehrHoch
		{
			get { return _beschriftungGlukoseAnteilSehrHoch; }
			set
			{
				_beschriftungGlukoseAnteilSehrHoch = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilSehrHoch");
			}
		}


		public string BeschriftungGlukoseAnteilHoch
		{
			get { return _beschriftungGlukoseAnteilHoch; }
			set
			{
				_beschriftungGlukoseAnteilHoch = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilHoch");
			}
		}


		public string BeschriftungGlukoseAnteilHochZwischenbereich
		{
			get { return _beschriftungGlukoseAnteilHochZwischenbereich; }
			set
			{
				_beschriftungGlukoseAnteilHochZwischenbereich = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilHochZwischenbereich");
			}
		}


		public string BeschriftungGlukoseAnteilNiedrig
		{
			get { return _beschriftungGlukoseAnteilNiedrig; }
			set
			{
				_beschriftungGlukoseAnteilNiedrig = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilNiedrig");
			}
		}


		public string BeschriftungGlukoseAnteilNiedrigZwischenbereich
		{
			get { return _beschriftungGlukoseAnteilNiedrigZwischenbereich; }
			set
			{
				_beschriftungGlukoseAnteilNiedrigZwischenbereich = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilNiedrigZwischenbereich");
			}
		}


		public string BeschriftungGlukoseAnteilSehrNiedrig
		{
			get { return _beschriftungGlukoseAnteilSehrNiedrig; }
			set
			{
				_beschriftungGlukoseAnteilSehrNiedrig = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilSehrNiedrig");
			}
		}


		public string BeschriftungGlukoseAnteilTIR
		{
			get { return _beschriftungGlukoseAnteilTIR; }
			set
			{
				_beschriftungGlukoseAnteilTIR = value;
				HinweisEigenschaftGeaendert("BeschriftungGlukoseAnteilTIR");
			}
		}


		/// <summary>
		/// Berechnung des glykämischen Managements nach "Journal of Diabetes Science and Technology, Volume 12, Issue 1, January 2018, pp. 44-55" auf Basis des 
		/// der übergebenen Glukosewerte
		/// </summary>
		/// <param name="mittlereGlukose">Mittlere Glukose im Punkt CGMS-Monitor (sprich: Einzelwert!)</param>
		protected double berechneGMI(double mittlereGlukose, DateTime datumUntersuchung)
		{
			// Picks the unit definition valid on the given date from the list kept in
			// Application.Current.Properties; if the overload below receives null, the GMI is 0.
			Einheitendefinition einheitendefinition = ((EinheitendefinitionListe)Application.Current.Properties[eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(datumUntersuchung);
			return berechneHbA1cFuerGmiMmol(mittlereGlukose, einheitendefinition);
		}


		/// <summary>
		/// Returns false only when validierungErlaubt is set and the value exceeds 100, after a
		/// warning; null, exactly 100 and any value while validation is off all return true,
		/// because a lifted comparison with null is false.
		/// </summary>
		private bool pruefeProzentwert(double? wert)
		{
			if (validierungErlaubt)
			{
				if (wert > 100)
				{
					MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungPozentwertZuHoch"));
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// Null yields an empty string, 0 yields text only when zahlNullAusgeben is true, and any
		/// other value is formatted with format; for example 0 with zahlNullAusgeben false gives an
		/// empty string, while 12.5 gives its formatted text either way.
		/// </summary>
		protected string holeWertArztbrief(double? wertNullable, string format, bool zahlNullAusgeben)
		{
			string wertArztbrief = string.Empty;
			if (wertNullable != null && wertNullable.HasValue)
			{
				double wert = (double)wertNullable;
				if (wert == 0)
				{
					if (zahlNullAusgeben)
					{
						wertArztbrief = Umrechner.doubleToString(wert, format);
					}
				}
				else
				{
					wertArztbrief = Umrechner.doubleToString(wert, format);
				}
			}
			return wertArztbrief;
		}
		

		/// <summary>
		/// Call this before the label properties are read; it re-reads aktuelleEinheit from
		/// untersuchungsdatum, so a changed examination date or unit setting needs another call.
		/// </summary>
		protected void setzeBeschriftungen()
		{
			aktuelleEinheit = ((EinheitendefinitionListe)Application.Current.Properties[eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(untersuchungsdatum);

			// Short unit label appended after each threshold number.
			string blutzuckerEinheit = AuswahlOption.holeAuswahlOptionKurz(aktuelleEinheit.blutzucker);

			// Glukoseanteile ermitteln, je nachdem, welche Einheit vorliegt.
			string wertGlukoseAnteilSEHRNiedrig = ermittleBezeichnungGlukoseAnteil(GLUKOSEANTEILSEHRNIEDRIGMMOLL, GLUKOSEANTEILSEHRNIEDRIGMGDL);
			string wertGlukoseAnteilNiedrig = ermittleBezeichnungGlukoseAnteil(GLUKOSEANTEILNIEDRIGMMOLL, GLUKOSEANTEILNIEDRIGMGDL);
			string wertGlukoseAnteilHoch = ermittleBezeichnungGlukoseAnteil(GLUKOSEANTEILHOCHMMOLL, GLUKOSEANTEILHOCHMGDL);
			string wertGlukoseAnteilSEHRHoch = ermittleBezeichnungGlukoseAnteil(GLUKOSEANTEILSEHRHOCHMMOLL, GLUKOSEANTEILSEHRHOCHMGDL);

			// Beschriftungen erstellen
			string wertAnteileSehrNiedrigEinheit = wertGlukoseAnteilSEHRNiedrig + " " + blutzuckerEinheit;
			string wertAnteileNiedrigEinheit = wertGlukoseAnteilNiedrig + " " + blutzuckerEinheit;
			// The time-in-range label spans the low to the high threshold, for mg/dl the numbers
			// 70 and 180 joined by a hyphen and followed by the unit label.
			string wertAnteileTirEinheit = wertGlukoseAnteilNiedrig + "-" + wertGlukoseAnteilHoch + " " + blutzuckerEinheit;
			string wertAnteileHochEinheit = wertGlukoseAnteilHoch + " " + blutzuckerEinheit;
			string wertAnteileSehrHochEinheit = wertGlukoseAnteilSEHRHoch + " " + blutzuckerEinheit;

			// The outer bands share a one-value template, "greater" for very high and high and
			// "smaller" for low and very low. The two intermediate bands use a two-value template
			// with their bounds, high to very high and very low to low.
			BeschriftungGlukoseAnteilSehrHoch = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilGroesser", wertAnteileSehrHochEinheit);
			BeschriftungGlukoseAnteilHochZwischenbereich = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilHochZwischenbereich", wertAnteileHochEinheit, wertAnteileSehrHochEinheit);
			BeschriftungGlukoseAnteilHoch = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilGroesser", wertAnteileHochEinheit);
			BeschriftungGlukoseAnteilTIR = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbTimeInRangeAnteil", wertAnteileTirEinheit);
			BeschriftungGlukoseAnteilNiedrig = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilKleiner", wertAnteileNiedrigEinheit);
			BeschriftungGlukoseAnteilNiedrigZwischenbereich = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilNiedrigZwischenbereich", wertAnteileSehrNiedrigEinheit, wertAnteileNiedrigEinheit);
			BeschriftungGlukoseAnteilSehrNiedrig = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbGlukoseAnteilKleiner", wertAnteileSehrNiedrigEinheit);
		}


		/// <summary>
		/// Liefert den Wert (und die Einheit) des übergebenen Grenzwertes in der aktuell verwendeten Einheit.
		/// </summary>
		public string ErmittleBezeichnungGrenzwert(AnteilGlukoseGrenzwerte grenzwert)
		{
			// Resolved lazily so this method also works when setzeBeschriftungen has not run yet.
			if (aktuelleEinheit == null)
			{
				aktuelleEinheit = ((EinheitendefinitionListe)Application.Current.Properties[eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(untersuchungsdatum);
			}
			double wertMmol = 0;
			int wertMg = 0;

			// keiner returns an empty string at once; any value not listed keeps both thresholds
			// at 0, which is then formatted like a real threshold.
			switch (grenzwert)
			{
				case AnteilGlukoseGrenzwerte.keiner:
					return string.Empty;
				case AnteilGlukoseGrenzwerte.sehrHoch:
					wertMmol = GLUKOSEANTEILSEHRHOCHMMOLL;
					wertMg = GLUKOSEANTEILSEHRHOCHMGDL;
					break;
				case AnteilGlukoseGrenzwerte.hoch:
					wertMmol = GLUKOSEANTEILHOCHMMOLL;
					wertMg = GLUKOSEANTEILHOCHMGDL;
					break;
				case AnteilGlukoseGrenzwerte.niedrig:
					wertMmol = GLUKOSEANTEILNIEDRIGMMOLL;
					wertMg = GLUKOSEANTEILNIEDRIGMGDL;
					break;
				case AnteilGlukoseGrenzwerte.sehrNiedrig:
					wertMmol = GLUKOSEANTEILSEHRNIEDRIGMMOLL;
					wertMg = GLUKOSEANTEILSEHRNIEDRIGMGDL;
					break;
				default:
					break;
			}

			// Unlike setzeBeschriftungen, no space is placed between the number and the unit label
			// here.
			string wertWertEinheit = ermittleBezeichnungGlukoseAnteil(wertMmol, wertMg) + AuswahlOption.holeAuswahlOptionKurz(aktuelleEinheit.blutzucker);

			return wertWertEinheit;
		}


		/// <summary>
		/// Fills the attribute's short dictionary template with its two thresholds, Grenzwert and
		/// Grenzwert2, each rendered with its unit; a threshold of keiner contributes an empty
		/// string, and a null attribute gives an empty result.
		/// </summary>
		protected string ermittleBezeichnungGlukoseAnteilAttribut(CGMSEingabeManuellAttribute cgmsAttributGesamtwert)
		{
			if (cgmsAttributGesamtwert != null)
			{
				return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(cgmsAttributGesamtwert.SchluesselWoerterbuchKurz, ErmittleBezeichnungGrenzwert(cgmsAttributGesamtwert.Grenzwert), ErmittleBezeichnungGrenzwert(cgmsAttributGesamtwert.Grenzwert2));
			}
			return string.Empty;
		}


		/// <summary>
		/// Liefert die Beschriftung des übergebenen Glukosewert in der Einheit zurück, die als Einheit für den Blutzucker
		/// in der aktuellen Einheitendefinition festgelegt ist.
		/// </summary>
		private string ermittleBezeichnungGlukoseAnteil(double wertMmolL, int wertMgDl)
		{
			string wertEinheitAnteil = string.Empty;
			if (aktuelleEinheit != null)
			{
				string speicherwertBlutzuckerEinheit = AuswahlOption.holeAuswahlSpeicherWert(aktuelleEinheit.blutzucker);
				// Chooses by the unit's storage value, not its display text: mmol/l formats the
				// double threshold (e.g. 3.9), mg/dl the integer one (e.g. 70), and any other
				// storage value leaves the result empty.
				switch (speicherwertBlutzuckerEinheit)
				{
					case "mmol/l":
						{
							wertEinheitAnteil = Umrechner.doubleToString(wertMmolL);
							break;
						}
					case "mg/dl":
						{
							wertEinheitAnteil = Umrechner.intToString(wertMgDl, true);
							break;
						}
				}
			}
			return wertEinheitAnteil;
		}


		/// <summary>
		/// Takes the HbA1c and glucose units from one definition; a null definition returns 0
		/// without calculating.
		/// </summary>
		public static double berechneHbA1cFuerGmiMmol(double mittlereGlukose, Einheitendefinition einheitendefinition)
		{
			double gmiMmol = 0;
			if (einheitendefinition != null)
			{
				gmiMmol = berechneHbA1cFuerGmiMmol(mittlereGlukose, einheitendefinition.hba1c, einheitendefinition.blutzucker);
			}
			return gmiMmol;
		}


		/// <summary>
		/// Berechnung des glykämischen Managements nach "Journal of Diabetes Science and Technology, Volume 12, Issue 1, January 2018, pp. 44-55" auf Basis des 
		/// der übergebenen Glukosewerte
		/// </summary>
		/// <param name="mittlereGlukose">Mittlere Glukose im Punkt CGMS-Monitor (sprich: Einzelwert!)</param>
		public static double berechneHbA1cFuerGmiMmol(double mittlereGlukose, Einheit einheitHba1c, Einheit einheitGlukose)
		{
			double gmiRueck = 0;
			// Die Formel wird mit dem Wert in mg/dl berechnet
			// Liegt die Glukose in mmol/l vor, wird sie in mg/dl umgerechnet
			if (mittlereGlukose == 0)
			{
				// A mean of 0 counts as no value, which also covers an unset sensorMittelwert, and
				// skips loading any unit.
				return gmiRueck;
			}
			double gmiGlukoseRechnungMmolL = mittlereGlukose;
			// The linear formula expects mg/dl, so an mmol/l input is converted with a target unit
			// loaded from the blood-glucose unit file; after this step the variable holds mg/dl.
			if (AuswahlOption.holeAuswahlSpeicherWert(einheitGlukose) == "mmol/l")
			{
				Einheit zielEinheit = Einheit.ladeEinheit("Einheiten.Einheit_bz", "mg/dl");
				gmiGlukoseRechnungMmolL = Einheit.rechneWertInAndereEinheitUm(gmiGlukoseRechnungMmolL, einheitGlukose, zielEinheit);
			}
			// GMI in percent; for 154 mg/dl: 154 × 0.02392 = 3.68368, plus 3.31 gives about 6.99
			// %.
			double gmiHba1cProzent = gmiGlukoseRechnungMmolL * 0.02392 + 3.31;

			// GMI im Ergebnis in der Einheit des HbA1c
			switch (AuswahlOption.holeAuswahlSpeicherWert(einheitHba1c))
			{
				// The result is returned in the HbA1c unit: % is returned unchanged, mmol/mol Hb
				// is converted from a % unit loaded from the HbA1c unit file, and any other
				// storage value returns 0.
				case "%":
					gmiRueck = gmiHba1cProzent;
					break;
				case "mmol/mol Hb":
					Einheit zielEinheit = Einheit.ladeEinheit("Einheiten.Einheit_hba1c", "%");
					gmiRueck = Einheit.rechneWertInAndereEinheitUm(gmiHba1cProzent, zielEinheit, einheitHba1c);
					break;
			}
			return gmiRueck;
		}
	}
}
