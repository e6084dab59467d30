/*
 * Holds one patient's blood glucose comparison readings for an examination date: a meter reading,
 * a sensor glucose reading and a laboratory reference value, serialized under short data member
 * names. The two deviation properties have no backing field and are computed from these readings
 * each time they are read. For that reason each setter also raises change notifications for the
 * deviations that depend on the value it sets. Static methods pass loading, existence checks and
 * date changes to DatenbehaelterUntersuchungsdaten, using BlutzuckerMessgeraetListe as the list
 * type.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Begriffsersetzung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatient]
	[KlassenListe(typeof(BlutzuckerMessgeraetListe))]
	[Vektor("vktVergleichMessgeraet", "vktOk")]
	[Woerterbucheintrag("wbBlutzuckerMessgeraet")]
	public class BlutzuckerMessgeraet : BasisUntersuchungsdatenPatient
	{
		public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSchulung");

		public static string ProzedurDatenLaden = "datenzugriff";

		/// <summary>
		/// Raw readings. berechneAbweichung treats zero or negative values as missing.
		/// </summary>
		private double _bzWertMessgeraet;
		private double _glukoseWertSensor;
		private double _bzWertLabor;

		[DataMember(Name = "messg")]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag("wbWertMessgeraet")]
		public double bzWertMessgeraet
		{
			get	{ return _bzWertMessgeraet; }
			set
			{
				_bzWertMessgeraet = value;
				// The meter deviation is computed on read, so bound views refresh it only through
				// this extra notification.
				HinweisEigenschaftGeaendert("bzWertMessgeraet");
				HinweisEigenschaftGeaendert("bzMessgeraetAbweichung");
			}
		}

		[DataMember(Name = "sensor")]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag("wbWertSensor")]
		public double glukoseWertSensor
		{
			get	{ return _glukoseWertSensor; }
			set
			{
				_glukoseWertSensor = value;
				HinweisEigenschaftGeaendert("glukoseWertSensor");
				HinweisEigenschaftGeaendert("sensorgeraetAbweichung");
			}
		}

		[DataMember(Name = "labor")]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag("wbWertLabor")]
		public double bzWertLabor
		{
			get	{ return _bzWertLabor; }
			set
			{
				_bzWertLabor = value;
				// The lab value is the divisor of both deviations, so a change here notifies both
				// of them.
				HinweisEigenschaftGeaendert("bzWertLabor");
				HinweisEigenschaftGeaendert("bzMessgeraetAbweichung");
				HinweisEigenschaftGeaendert("sensorgeraetAbweichung");
			}
		}
	
		/// <summary>
		/// This is computed on read and not copied. It is the percent deviation of the meter from
		/// the lab value, or null unless both values are positive.
		/// </summary>
		[KopierenNichtErlaubt]
		public double? bzMessgeraetAbweichung
		{
			get { return berechneBZMessgeraetAbweichung(); }
		}

		[KopierenNichtErlaubt]
		public double? sensorgeraetAbweichung
		{
			get	{ return berechneSensorgeraetAbweichung();	}
		}

		[KopierenNichtErlaubt]
		public override bool istVonVerlaufAbhaenging
		{
			get { return false;	}
        }

		[KopierenNichtErlaubt]
		public override string xmlAlias
		{
			get	{ return BEZEICHNUNGXMLALIAS; }
		}
		
		[KopierenNichtErlaubt]
		public override string bezeichnungTabelle
		{
			get { return _bezeichnungTabelle; }
		}
		
		public BlutzuckerMessgeraet()
		{ }

		public BlutzuckerMessgeraet(int patNum, DateTime untersdat)
		{
			patnummer			= patNum;
			untersuchungsdatum	= untersdat;
		}

		private double? berechneBZMessgeraetAbweichung()
		{
			return berechneAbweichung(bzWertMessgeraet);
		}

		private double? berechneSensorgeraetAbweichung()
		{
			return berechneAbweichung(glukoseWertSensor);
		}

		/// <summary>
		/// Example: with a reading of 110 and a lab value of 100, (110 - 100) / 100 * 100 gives
		/// 10.0. If either value is 0, the result is null, so no division by zero occurs.
		/// </summary>
		private double? berechneAbweichung(double messwert)
		{
			double? abweichung = null;
			if (messwert > 0 && bzWertLabor > 0)
			{
				// The percent value is rounded to one decimal place.
				abweichung = Math.Round((messwert - bzWertLabor) / bzWertLabor * 100, 1);
			}
			return abweichung;
		}

		public FeldDefinition arztbriefBZMessgeraet(string wert, Stamm s)
		{
			// The returned string is used as a key to load the localized text passed into the
			// letter template.
			var geschlecht = s.geschlechtFaul.holeZeichenketteGeschlechtSozialAbhaengigPatientGenitiv();
			var feld = new FeldDefinition();
			// A blank value gives an empty field. Otherwise the value goes through
			// Umrechner.umwandlungKultur and is inserted into the wbBlutzuckerMessgeraetArztbrief
			// template.
			feld.wert = string.IsNullOrWhiteSpace(wert) ? 
				string.Empty : 
				ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigungErsetzeUeberfluessigeLeerzeichen("wbBlutzuckerMessgeraetArztbrief", SprachDateien.ladeZeichenKetten(geschlecht), Umrechner.umwandlungKultur(wert, false));
			return feld;
		}

		protected override void setzeStandardwerte()
		{}

		#region Methoden statisch
		public static BlutzuckerMessgeraet ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
		{
			return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<BlutzuckerMessgeraetListe, BlutzuckerMessgeraet>(stamm, datum, signatur);
		}

		public static BlutzuckerMessgeraet ladeDatensatzPfad(Stamm stamm, DateTime datum, Signatur signatur, string pfad)
		{
			// Loads the record from the given path by the patient's new number, then prepares it
			// for editing with the signature.
			var daten = DatenbehaelterUntersuchungsdaten.ladeDatensatz<BlutzuckerMessgeraetListe, BlutzuckerMessgeraet>(stamm.neuePatientennummer, datum, pfad);
			return ladeDatensatzFuerBearbeitung<BlutzuckerMessgeraet>(daten, stamm, datum, signatur);
		}

		public static bool istDatensatzVorhanden(int patNum, DateTime datum)
		{
			// A record counts as present only if at least one of the three readings is non-empty.
			// The names match the DataMember names of the properties.
			var bedingung = "(!empty(messg) OR !empty(labor) OR !empty(sensor))";
			return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<BlutzuckerMessgeraetListe, BlutzuckerMessgeraet>(patNum, datum, bedingung);
		}

		public static void speichereDatensatz(BlutzuckerMessgeraet datensatz)
		{
		}
		#endregion Methoden statisch

		public static void aendereUntersuchungsdatum(BlutzuckerMessgeraet datensatz)
		{
			DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<BlutzuckerMessgeraetListe, BlutzuckerMessgeraet>(datensatz);
		}

		#region Methoden 2 Blutzuckermessgeraet
		public static void loescheBZWerte(BasisUntersuchungsdatenPatient tmpBasisUntersuchungsdaten)
		{
			// Loads the Schulung record for the same patient and date. It sets datumOriginal to
			// that date and then saves the record through Schulung.speichereSchulung with a null
			// second argument.
			Schulung schu = DatenbehaelterUntersuchungsdaten.ladeDatensatz<SchulungListe, Schulung>(tmpBasisUntersuchungsdaten.patnummer, tmpBasisUntersuchungsdaten.untersuchungsdatum);
			schu.datumOriginal = tmpBasisUntersuchungsdaten.untersuchungsdatum;
			Schulung.speichereSchulung(schu, null);
		}
		#endregion Methoden 2 Blutzuckermessgeraet
	}
}
