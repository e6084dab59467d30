/*
 * Models a day's basal rate as half-hour dose slots plus a chosen interval, and stores it per
 * patient and examination date in two tables: one for the previous therapy and one for the
 * recommended therapy. A container instance holds two child instances, basalrateBisher and
 * basalrateEmpfohlen, which carry the slot values. The static load methods build that container,
 * and the save, delete and date-change methods act on each child with its own table name. Every
 * slot-wide operation (total, interval conversion, dilution, clearing, copying, averaging) finds
 * the slots by reflection, using the "basalrate" name prefix and a name length of 13. Changing the
 * interval moves values between full-hour and half-hour slots and then rebuilds lstTherapie, which
 * feeds the chart list and the data table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datenstrukturen;
using QuaroVio.Allgemein.Funktionen.Xml;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Insulintherapie;
using QuaroVio.Daten.Datenstrukturen.Ausdrucke;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenzugriff;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
	/// <summary>
	/// Serialized as "vfpbasisuntersuchungsdaten" with an empty namespace. Each slot property maps
	/// to a DataMember named bas_0 to bas_47 in half-hour order. The same class serves as the
	/// container and as each child, so instance methods are called on either, depending on which
	/// object holds the data.
	/// </summary>
	[DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
	[DatenVonPatient]
	[KlassenListe(typeof(BasalrateListe))]
	[Woerterbucheintrag("wbBasalrate")]
	public class Basalrate : BasisInsulinTherapie
	{
		/// <summary>
		/// Loaded once from the language resources when the type is initialised. These two strings
		/// are used as database table names for the previous and recommended basal rate in every
		/// load, save, delete and existence check, and also as the tabelle label of each child's
		/// lstTherapie.
		/// </summary>
		private static string _bezeichnungTabelleBisher = SprachDateien.ladeZeichenKetten("tblBasalrateBisher");

		private static string _bezeichnungTabelleEmpfohlen = SprachDateien.ladeZeichenKetten("tblBasalrateEmpfohlen");

		/// <summary>
		/// Set on each child by pruefeObDatenEingetragen and read by speichereBasalrate, which
		/// skips writing a child when this flag and datenInDatenbank are both false. It is not
		/// serialized, so it only reflects the last check made in memory.
		/// </summary>
		private bool datenEingetragenBasalrate;

		/// <summary>
		/// Holds exactly the name of the static method enthaeltDaten, so callers can refer to that
		/// method by this string.
		/// </summary>
		public const string BEZEICHNUNGMETHODEENTHAELTDATEN = "enthaeltDaten";

		public const string DATEIBEHANDLUNGSPLAN = "BasalrateUebersicht.xaml";

		public const string DATEIARZTBRIEF = "";

		/// <summary>
		/// Slot property names are "basalrate" (9 characters) plus a four-digit HHMM time, giving
		/// 13. The reflection filters use this length to exclude basalrateBisher (15) and
		/// basalrateEmpfohlen (18), which share the prefix but are not slots.
		/// </summary>
		private const int LAENGEBASALRATEZEITPUNKT = 13;

		/// <summary>
		/// Backing field of the 00:00 slot. All 48 slot fields default to 0.0, which the rest of
		/// the class treats as "no dose in this half hour".
		/// </summary>
		private double _basalrate0000;

		/// <summary>
		/// The first of the slot properties. They run from 00:00 to 23:30 with DataMember names
		/// bas_0 to bas_47 and context menu keys 504 to 551, each one step higher than the previous
		/// slot.
		/// </summary>
		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_0")]
		[KontextmenueSchluessel(504)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0000", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0000
		{
			get
			{
				return _basalrate0000;
			}
			// Every slot setter also signals gesamtBasalrate, because the total is computed on
			// each read rather than stored. A new slot added without this second notice would
			// leave a bound total stale.
			set
			{
				_basalrate0000 = value;
				HinweisEigenschaftGeaendert("basalrate0000");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0030;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_1")]
		[KontextmenueSchluessel(505)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0030", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0030
		{
			get
			{
				return _basalrate0030;
			}
			set
			{
				_basalrate0030 = value;
				HinweisEigenschaftGeaendert("basalrate0030");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0100;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_2")]
		[KontextmenueSchluessel(506)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0100", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0100
		{
			get
			{
				return _basalrate0100;
			}
			set
			{
				_basalrate0100 = value;
				HinweisEigenschaftGeaendert("basalrate0100");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0130;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_3")]
		[KontextmenueSchluessel(507)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0130", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0130
		{
			get
			{
				return _basalrate0130;
			}
			set
			{
				_basalrate0130 = value;
				HinweisEigenschaftGeaendert("basalrate0130");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0200;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_4")]
		[KontextmenueSchluessel(508)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0200", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0200
		{
			get
			{
				return _basalrate0200;
			}
			set
			{
				_basalrate0200 = value;
				HinweisEigenschaftGeaendert("basalrate0200");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0230;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_5")]
		[KontextmenueSchluessel(509)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0230", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0230
		{
			get
			{
				return _basalrate0230;
			}
			set
			{
				_basalrate0230 = value;
				HinweisEigenschaftGeaendert("basalrate0230");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0300;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_6")]
		[KontextmenueSchluessel(510)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0300", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0300
		{
			get
			{
				return _basalrate0300;
			}
			set
			{
				_basalrate0300 = value;
				HinweisEigenschaftGeaendert("basalrate0300");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0330;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_7")]
		[KontextmenueSchluessel(511)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0330", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0330
		{
			get
			{
				return _basalrate0330;
			}
			set
			{
				_basalrate0330 = value;
				HinweisEigenschaftGeaendert("basalrate0330");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0400;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_8")]
		[KontextmenueSchluessel(512)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0400", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0400
		{
			get
			{
				return _basalrate0400;
			}
			set
			{
				_basalrate0400 = value;
				HinweisEigenschaftGeaendert("basalrate0400");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0430;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_9")]
		[KontextmenueSchluessel(513)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0430", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0430
		{
			get
			{
				return _basalrate0430;
			}
			set
			{
				_basalrate0430 = value;
				HinweisEigenschaftGeaendert("basalrate0430");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0500;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_10")]
		[KontextmenueSchluessel(514)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0500", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0500
		{
			get
			{
				return _basalrate0500;
			}
			set
			{
				_basalrate0500 = value;
				HinweisEigenschaftGeaendert("basalrate0500");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0530;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_11")]
		[KontextmenueSchluessel(515)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0530", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0530
		{
			get
			{
				return _basalrate0530;
			}
			set
			{
				_basalrate0530 = value;
				HinweisEigenschaftGeaendert("basalrate0530");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0600;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_12")]
		[KontextmenueSchluessel(516)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0600", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0600
		{
			get
			{
				return _basalrate0600;
			}
			set
			{
				_basalrate0600 = value;
				HinweisEigenschaftGeaendert("basalrate0600");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0630;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_13")]
		[KontextmenueSchluessel(517)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0630", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0630
		{
			get
			{
				return _basalrate0630;
			}
			set
			{
				_basalrate0630 = value;
				HinweisEigenschaftGeaendert("basalrate0630");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0700;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_14")]
		[KontextmenueSchluessel(518)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0700", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0700
		{
			get
			{
				return _basalrate0700;
			}
			set
			{
				_basalrate0700 = value;
				HinweisEigenschaftGeaendert("basalrate0700");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0730;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_15")]
		[KontextmenueSchluessel(519)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0730", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0730
		{
			get
			{
				return _basalrate0730;
			}
			set
			{
				_basalrate0730 = value;
				HinweisEigenschaftGeaendert("basalrate0730");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0800;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_16")]
		[KontextmenueSchluessel(520)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0800", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0800
		{
			get
			{
				return _basalrate0800;
			}
			set
			{
				_basalrate0800 = value;
				HinweisEigenschaftGeaendert("basalrate0800");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0830;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_17")]
		[KontextmenueSchluessel(521)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0830", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0830
		{
			get
			{
				return _basalrate0830;
			}
			set
			{
				_basalrate0830 = value;
				HinweisEigenschaftGeaendert("basalrate0830");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0900;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_18")]
		[KontextmenueSchluessel(522)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0900", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0900
		{
			get
			{
				return _basalrate0900;
			}
			set
			{
				_basalrate0900 = value;
				HinweisEigenschaftGeaendert("basalrate0900");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate0930;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_19")]
		[KontextmenueSchluessel(523)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit0930", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate0930
		{
			get
			{
				return _basalrate0930;
			}
			set
			{
				_basalrate0930 = value;
				HinweisEigenschaftGeaendert("basalrate0930");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1000;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_20")]
		[KontextmenueSchluessel(524)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1000", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1000
		{
			get
			{
				return _basalrate1000;
			}
			set
			{
				_basalrate1000 = value;
				HinweisEigenschaftGeaendert("basalrate1000");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1030;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_21")]
		[KontextmenueSchluessel(525)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1030", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1030
		{
			get
			{
				return _basalrate1030;
			}
			set
			{
				_basalrate1030 = value;
				HinweisEigenschaftGeaendert("basalrate1030");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1100;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_22")]
		[KontextmenueSchluessel(526)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1100", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1100
		{
			get
			{
				return _basalrate1100;
			}
			set
			{
				_basalrate1100 = value;
				HinweisEigenschaftGeaendert("basalrate1100");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1130;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_23")]
		[KontextmenueSchluessel(527)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1130", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1130
		{
			get
			{
				return _basalrate1130;
			}
			set
			{
				_basalrate1130 = value;
				HinweisEigenschaftGeaendert("basalrate1130");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1200;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_24")]
		[KontextmenueSchluessel(528)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1200", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1200
		{
			get
			{
				return _basalrate1200;
			}
			set
			{
				_basalrate1200 = value;
				HinweisEigenschaftGeaendert("basalrate1200");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1230;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_25")]
		[KontextmenueSchluessel(529)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1230", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1230
		{
			get
			{
				return _basalrate1230;
			}
			set
			{
				_basalrate1230 = value;
				HinweisEigenschaftGeaendert("basalrate1230");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1300;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_26")]
		[KontextmenueSchluessel(530)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1300", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1300
		{
			get
			{
				return _basalrate1300;
			}
			set
			{
				_basalrate1300 = value;
				HinweisEigenschaftGeaendert("basalrate1300");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1330;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_27")]
		[KontextmenueSchluessel(531)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1330", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1330
		{
			get
			{
				return _basalrate1330;
			}
			set
			{
				_basalrate1330 = value;
				HinweisEigenschaftGeaendert("basalrate1330");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1400;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_28")]
		[KontextmenueSchluessel(532)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1400", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1400
		{
			get
			{
				return _basalrate1400;
			}
			set
			{
				_basalrate1400 = value;
				HinweisEigenschaftGeaendert("basalrate1400");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1430;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_29")]
		[KontextmenueSchluessel(533)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1430", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1430
		{
			get
			{
				return _basalrate1430;
			}
			set
			{
				_basalrate1430 = value;
				HinweisEigenschaftGeaendert("basalrate1430");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1500;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_30")]
		[KontextmenueSchluessel(534)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1500", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1500
		{
			get
			{
				return _basalrate1500;
			}
			set
			{
				_basalrate1500 = value;
				HinweisEigenschaftGeaendert("basalrate1500");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1530;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_31")]
		[KontextmenueSchluessel(535)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1530", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1530
		{
			get
			{
				return _basalrate1530;
			}
			set
			{
				_basalrate1530 = value;
				HinweisEigenschaftGeaendert("basalrate1530");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1600;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_32")]
		[KontextmenueSchluessel(536)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1600", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1600
		{
			get
			{
				return _basalrate1600;
			}
			set
			{
				_basalrate1600 = value;
				HinweisEigenschaftGeaendert("basalrate1600");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1630;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_33")]
		[KontextmenueSchluessel(537)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1630", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1630
		{
			get
			{
				return _basalrate1630;
			}
			set
			{
				_basalrate1630 = value;
				HinweisEigenschaftGeaendert("basalrate1630");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1700;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_34")]
		[KontextmenueSchluessel(538)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1700", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1700
		{
			get
			{
				return _basalrate1700;
			}
			set
			{
				_basalrate1700 = value;
				HinweisEigenschaftGeaendert("basalrate1700");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1730;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_35")]
		[KontextmenueSchluessel(539)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1730", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1730
		{
			get
			{
				return _basalrate1730;
			}
			set
			{
				_basalrate1730 = value;
				HinweisEigenschaftGeaendert("basalrate1730");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1800;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_36")]
		[KontextmenueSchluessel(540)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1800", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1800
		{
			get
			{
				return _basalrate1800;
			}
			set
			{
				_basalrate1800 = value;
				HinweisEigenschaftGeaendert("basalrate1800");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1830;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_37")]
		[KontextmenueSchluessel(541)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1830", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1830
		{
			get
			{
				return _basalrate1830;
			}
			set
			{
				_basalrate1830 = value;
				HinweisEigenschaftGeaendert("basalrate1830");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1900;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_38")]
		[KontextmenueSchluessel(542)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1900", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1900
		{
			get
			{
				return _basalrate1900;
			}
			set
			{
				_basalrate1900 = value;
				HinweisEigenschaftGeaendert("basalrate1900");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate1930;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_39")]
		[KontextmenueSchluessel(543)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit1930", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate1930
		{
			get
			{
				return _basalrate1930;
			}
			set
			{
				_basalrate1930 = value;
				HinweisEigenschaftGeaendert("basalrate1930");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2000;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_40")]
		[KontextmenueSchluessel(544)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2000", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2000
		{
			get
			{
				return _basalrate2000;
			}
			set
			{
				_basalrate2000 = value;
				HinweisEigenschaftGeaendert("basalrate2000");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2030;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_41")]
		[KontextmenueSchluessel(545)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2030", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2030
		{
			get
			{
				return _basalrate2030;
			}
			set
			{
				_basalrate2030 = value;
				HinweisEigenschaftGeaendert("basalrate2030");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2100;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_42")]
		[KontextmenueSchluessel(546)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2100", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2100
		{
			get
			{
				return _basalrate2100;
			}
			set
			{
				_basalrate2100 = value;
				HinweisEigenschaftGeaendert("basalrate2100");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2130;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_43")]
		[KontextmenueSchluessel(547)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2130", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2130
		{
			get
			{
				return _basalrate2130;
			}
			set
			{
				_basalrate2130 = value;
				HinweisEigenschaftGeaendert("basalrate2130");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2200;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_44")]
		[KontextmenueSchluessel(548)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2200", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2200
		{
			get
			{
				return _basalrate2200;
			}
			set
			{
				_basalrate2200 = value;
				HinweisEigenschaftGeaendert("basalrate2200");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2230;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_45")]
		[KontextmenueSchluessel(549)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2230", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2230
		{
			get
			{
				return _basalrate2230;
			}
			set
			{
				_basalrate2230 = value;
				HinweisEigenschaftGeaendert("basalrate2230");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		private double _basalrate2300;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_46")]
		[KontextmenueSchluessel(550)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2300", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2300
		{
			get
			{
				return _basalrate2300;
			}
			set
			{
				_basalrate2300 = value;
				HinweisEigenschaftGeaendert("basalrate2300");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		/// <summary>
		/// Last slot (23:30, bas_47). berechneWerteHalbstuendlich and berechneWerteStuendlich pair
		/// slots by their sorted position, so the slot count must stay even for their i+1 access to
		/// stay in range.
		/// </summary>
		private double _basalrate2330;

		[VomBenutzerAenderbar]
		[DataMember(Name = "bas_47")]
		[KontextmenueSchluessel(551)]
		[Woerterbucheintrag("wbBasalrate", "wbUhrzeit2330", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.rechtsLinks)]
		public double basalrate2330
		{
			get
			{
				return _basalrate2330;
			}
			set
			{
				_basalrate2330 = value;
				HinweisEigenschaftGeaendert("basalrate2330");
				HinweisEigenschaftGeaendert("gesamtBasalrate");
			}
		}

		/// <summary>
		/// Serialization surrogate for intervall: the getter writes the option's stored value and
		/// the setter resolves it back to an option. The setter assigns the field directly, so
		/// loading data never runs the recalculation in the intervall setter or raises change
		/// notices, and the stored slot values stay exactly as saved.
		/// </summary>
		[DataMember(Name = "intervall")]
		[Woerterbucheintrag("wbIntervall")]
		public string intervallSrl
		{
			get
			{
				return Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(intervall);
			}
			set
			{
				_intervall = BasalrateIntervall.holeOption(value);
			}
		}

		private BasalrateIntervall _intervall;

		[WertLeer]
		[VomBenutzerAenderbar]
		[Woerterbucheintrag("wbIntervall")]
		public BasalrateIntervall intervall
		{
			get
			{
				return _intervall;
			}
			set
			{
				_intervall = value;
				// Assigning through this property redistributes the current slot values. The
				// stored value "-1" splits each hour's sum across both half hours, and "1" folds
				// each half hour into its full hour. Any other value only stores the option. Both
				// conversions do nothing while the total is 0.
				switch (Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(value))
				{
				case "-1":
					berechneWerteHalbstuendlich();
					break;
				case "1":
					berechneWerteStuendlich();
					break;
				}
				HinweisEigenschaftGeaendert("intervall");
				HinweisEigenschaftGeaendert("basalIntervall");
			}
		}

		/// <summary>
		/// Child holding the previous therapy's slots, loaded from and saved to the table named by
		/// _bezeichnungTabelleBisher. Many container methods dereference it without a null check,
		/// so the load paths are expected to set it.
		/// </summary>
		private Basalrate _basalrateBisher;

		[BisherEmpfohlen(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher)]
		public Basalrate basalrateBisher
		{
			get
			{
				return _basalrateBisher;
			}
			set
			{
				_basalrateBisher = value;
				HinweisEigenschaftGeaendert("basalrateBisher");
			}
		}

		/// <summary>
		/// Child holding the recommended therapy's slots, stored in the table named by
		/// _bezeichnungTabelleEmpfohlen. In the list loaded by ladeDaten(int), each record points
		/// to itself here.
		/// </summary>
		private Basalrate _basalrateEmpfohlen;

		[BisherEmpfohlen(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen)]
		public Basalrate basalrateEmpfohlen
		{
			get
			{
				return _basalrateEmpfohlen;
			}
			set
			{
				_basalrateEmpfohlen = value;
				HinweisEigenschaftGeaendert("basalrateEmpfohlen");
			}
		}

		/// <summary>
		/// Grouped view of the slots, built from this object's current values. It is replaced as a
		/// whole by setzeTherapieListeNeu after bulk changes, so it is a snapshot and does not
		/// follow later single-slot edits.
		/// </summary>
		private struktBasalrateListeListe _lstTherapie;

		[KopierenNichtErlaubt]
		public struktBasalrateListeListe lstTherapie
		{
			get
			{
				return _lstTherapie;
			}
			set
			{
				_lstTherapie = value;
				HinweisEigenschaftGeaendert("lstTherapie");
			}
		}

		[KopierenNichtErlaubt]
		public List<struktBasalrate> lstTherapieGrafik
		{
			get
			{
				// Builds a fresh grouped list from the current values on every read, instead of
				// using lstTherapie, so the chart always reflects the slots as they are now. The
				// nested lists are then flattened into one sequence.
				struktBasalrateListeListe listeListe = new struktBasalrateListeListe(this, false);
				List<struktBasalrate> tmpListeBasalrate = new List<struktBasalrate>();
				listeListe.ForEach(delegate (List<struktBasalrate> x)
				{
					x.ForEach(delegate (struktBasalrate y)
					{
						tmpListeBasalrate.Add(y);
					});
				});
				// When the interval option's key is 1, entries flagged as half-hour values are
				// dropped, so an hourly plan shows 24 points instead of 48. erstelleDatenTabelle
				// inherits this filtering.
				if (Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(intervall) == 1)
				{
					tmpListeBasalrate = tmpListeBasalrate.Where((struktBasalrate x) => !x.halbstundenWert).ToList();
				}
				return tmpListeBasalrate;
			}
		}

		[KopierenNichtErlaubt]
		public string beschriftungEinheitYAchse => intervall.anzeigeEinheit;

		[KopierenNichtErlaubt]
		public int basalIntervall
		{
			get
			{
				// Maps the interval to a step count: a stored value of "-1" (half-hourly) gives 1,
				// and anything else, including an unset option, gives 2.
				int result = ((Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(intervall) == "-1") ? 1 : 2);
				return result;
			}
		}

		[KopierenNichtErlaubt]
		public double gesamtBasalrate => berechneGesamtBasalrate();

		[KopierenNichtErlaubt]
		public override string xmlAlias => BEZEICHNUNGXMLALIAS;

		[KopierenNichtErlaubt]
		public override string bezeichnungTabelle => "";

		public Basalrate()
		{
		}

		private double berechneGesamtBasalrate()
		{
			return typeof(Basalrate).GetProperties().ToList()
				.Where((PropertyInfo d) => d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT))
				.Sum((PropertyInfo d) => Convert.ToDouble(d.GetValue(this, null)));
		}

		private void berechneWerteHalbstuendlich()
		{
			// A total of exactly 0 means nothing has been entered. Skipping that case keeps an
			// empty plan unchanged and avoids rebuilding the list.
			if (gesamtBasalrate != 0.0)
			{
				// The names differ only in zero-padded HHMM digits, so sorting by name also sorts
				// by time. Even indices are then the full-hour slots (0000, 0100, ...) and odd
				// indices are the half-hour slots that follow them.
				List<PropertyInfo> list = typeof(Basalrate).GetProperties().Where((PropertyInfo d) => d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT))
					.OrderBy((PropertyInfo d) => d.Name)
					.ToList();
				for (int i = 0; i < list.Count; i += 2)
				{
					// Adds the hour's two slots together, so a split that was already done is
					// redone from the combined amount. Running the conversion twice therefore
					// gives the same result.
					double num = (double)list[i].GetValue(this) + (double)list[i + 1].GetValue(this);
					// Halves the sum at three decimals, giving the rounding remainder to the full
					// hour. For example, a sum of 1.001 gives 500.5, so the full hour gets
					// ceil(500.5)/1000 = 0.501 and the half hour gets floor(500.5)/1000 = 0.500.
					// The pair still adds up to 1.001.
					double value = Math.Ceiling(num * 500.0) / 1000.0;
					double value2 = Math.Floor(num * 500.0) / 1000.0;
					list[i].SetValue(this, value);
					list[i + 1].SetValue(this, value2);
				}
				setzeTherapieListeNeu();
			}
		}

		private void berechneWerteStuendlich()
		{
			if (gesamtBasalrate != 0.0)
			{
				// Same time-sorted pairing as the half-hourly conversion: even index is the full
				// hour and odd index is its half hour.
				List<PropertyInfo> list = typeof(Basalrate).GetProperties().Where((PropertyInfo d) => d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT))
					.OrderBy((PropertyInfo d) => d.Name)
					.ToList();
				for (int i = 0; i < list.Count; i += 2)
				{
					// Moves the half hour's dose into its full hour and sets the half hour to
					// zero, keeping the daily total. For example, 0.4 and 0.35 become 0.75 and 0.
					double value = (double)list[i].GetValue(this) + (double)list[i + 1].GetValue(this);
					list[i].SetValue(this, value);
					list[i + 1].SetValue(this, 0);
				}
				setzeTherapieListeNeu();
			}
		}

		public void BerechneVerduennteInsulinwerte(int faktorVerduennung)
		{
			// A factor of 1 would leave values unchanged, and zero or negative factors are
			// rejected, so only factors of 2 or more change the slots. The grouped lstTherapie is
			// not rebuilt here, so callers that show it must call setzeTherapieListeNeu
			// afterwards.
			if (faktorVerduennung != 1 && faktorVerduennung > 0)
			{
				foreach (PropertyInfo item in typeof(Basalrate).GetProperties().ToList().Where((PropertyInfo d) => d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT)))
				{
					// Each slot is replaced by the base class's BerechneVerduennung result for
					// that value and factor. Slot setters fire, so the total is signalled for each
					// slot.
					item.SetValue(this, BerechneVerduennung(Convert.ToDouble(item.GetValue(this, null)), faktorVerduennung));
				}
			}
		}

		public void LeereEintraege(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
		{
			// Called on the container: clears the chosen child's slots. A missing child is
			// skipped, and any other enum value does nothing.
			switch (bisherEmpfohlen)
			{
			case Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
				if (basalrateBisher != null)
				{
					basalrateBisher.loescheEintraege();
				}
				break;
			case Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
				if (basalrateEmpfohlen != null)
				{
					basalrateEmpfohlen.loescheEintraege();
				}
				break;
			}
		}

		public void loescheEintraege()
		{
			// Sets every slot to zero and then rebuilds the grouped list. The interval option is
			// left as it is.
			foreach (PropertyInfo item in from di in typeof(Basalrate).GetProperties()
				where di.Name.StartsWith("basalrate") && di.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT)
				select di)
			{
				item.SetValue(this, 0);
			}
			setzeTherapieListeNeu();
		}

		private void uebernehmeBasalrate(Basalrate basalrateUebernahme, Basalrate basalrateNach)
		{
			// The interval is copied first because its setter recalculates the target's old slot
			// values. The loop then overwrites all slots with the source's values, so the result
			// is an exact copy and not a re-split of the source.
			basalrateNach.intervall = basalrateUebernahme.intervall;
			foreach (PropertyInfo item in from d in basalrateUebernahme.GetType().GetProperties()
				where d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT)
				select d)
			{
				double value = (double)item.GetValue(basalrateUebernahme, null);
				// Reflection properties come from the source's runtime type and are applied to the
				// target. Both are Basalrate here, so each property exists on both objects.
				item.SetValue(basalrateNach, value, null);
			}
			// Rebuilds the target's list, not this object's. The target is often a child while
			// this is the container.
			setzeTherapieListeNeu(basalrateNach);
		}

		public void setzeTherapieListeNeu()
		{
			setzeTherapieListeNeu(this);
		}

		/// <summary>
		/// Replaces the grouped list with one built from the object's current values. The previous
		/// list's tabelle label is kept, because a new list starts without one and load and display
		/// code identify the child by that label.
		/// </summary>
		public void setzeTherapieListeNeu(Basalrate objekt)
		{
			string text = "";
			// The first rebuild after construction has no previous list, so no label is carried
			// over.
			if (objekt.lstTherapie != null)
			{
				text = objekt.lstTherapie.tabelle;
			}
			objekt.lstTherapie = new struktBasalrateListeListe(objekt, false);
			if (!string.IsNullOrEmpty(text))
			{
				objekt.lstTherapie.tabelle = text;
			}
		}

		public DataTable erstelleDatenTabelle()
		{
			DataTable dataTable = new DataTable();
			// Two columns (time and value, with captions from the language resources). Rows come
			// from lstTherapieGrafik, so an hourly interval produces only full-hour rows.
			dataTable.Columns.Add("spalte_0").Caption = SprachDateien.ladeZeichenKetten("wbUhrzeit");
			dataTable.Columns.Add("spalte_1").Caption = SprachDateien.ladeZeichenKetten("wbWert");
			lstTherapieGrafik.ForEach(delegate (struktBasalrate x)
			{
				dataTable.Rows.Add(x.uhrzeit, x.wert);
			});
			return dataTable;
		}

		public bool pruefeObDatenVorhandenSind(Basalrate basalrate, int patNum, DateTime datum, string bezTabelle)
		{
			bool val = false;
			// A child that is already loaded in memory is checked for entered values. Otherwise
			// the database is asked whether a record exists for the patient, date and table, so
			// the answer does not depend on whether the child was loaded.
			if (basalrate != null && basalrate.datenGeladen)
			{
				val = basalrate.pruefeObDatenEingetragen(basalrate);
			}
			else
			{
				val = istBasalrateVorhanden(patNum, datum, bezTabelle);
			}
			return val;
		}

		/// <summary>
		/// Applies the new examination date to both children and skips a missing child. The
		/// container's own date is not changed here.
		/// </summary>
		public void SetzeNeuesUntersuchungsdatum(DateTime datum)
		{
			SetzeNeuesUntersuchungsdatum(datum, basalrateBisher);
			SetzeNeuesUntersuchungsdatum(datum, basalrateEmpfohlen);
		}

		private void SetzeNeuesUntersuchungsdatum(DateTime datum, Basalrate basalrate)
		{
			if (basalrate != null)
			{
				basalrate.untersuchungsdatum = datum;
			}
		}

		/// <summary>
		/// Copies each child's current examination date into datumOriginal. speichereBasalrate uses
		/// datumOriginal as the record's date key, so after this call, saving addresses records
		/// under the new date.
		/// </summary>
		public void SetzeDatumOriginalNeu()
		{
			SetzeDatumOriginalNeu(basalrateBisher);
			SetzeDatumOriginalNeu(basalrateEmpfohlen);
		}

		private void SetzeDatumOriginalNeu(Basalrate basalrate)
		{
			if (basalrate != null)
			{
				basalrate.datumOriginal = basalrate.untersuchungsdatum;
			}
		}

		public void PruefeTherapiePumpe(Auflistungen.AuflistungenInsulinTherapie.artInsulinTherapie artTherapieBisher, Auflistungen.AuflistungenInsulinTherapie.artInsulinTherapie artTherapieEmpfohlen)
		{
			PruefeTherapiePumpe(basalrateBisher, artTherapieBisher, _bezeichnungTabelleBisher);
			PruefeTherapiePumpe(basalrateEmpfohlen, artTherapieEmpfohlen, _bezeichnungTabelleEmpfohlen);
		}

		private void PruefeTherapiePumpe(Basalrate basalrate, Auflistungen.AuflistungenInsulinTherapie.artInsulinTherapie artTherapie, string nameTabelleDatenbank)
		{
			// A child whose therapy type is anything other than pump is marked deleted and its
			// database row under datumOriginal is removed right away. The marked flag then keeps
			// speichereBasalrate from writing it back.
			if (artTherapie != Auflistungen.AuflistungenInsulinTherapie.artInsulinTherapie.pumpe && basalrate != null)
			{
				basalrate.alsGeloeschtMarkiert = true;
				BasisUntersuchungsdatenPatient.loescheDatensatz(BEZEICHNUNGXMLALIAS, nameTabelleDatenbank, basalrate.patnummer, basalrate.datumOriginal);
			}
		}

		public void UebernehmeBasalrateImportInEmpfohleneTherapie(Basalrate basalrateImport)
		{
			uebernehmeBasalrate(basalrateImport, basalrateEmpfohlen);
		}

		public override bool pruefeObDatenEingetragen()
		{
			// Both children are evaluated and their flags stored before they are combined, so each
			// child keeps its own result for saving. Both children must be present, because
			// neither is null-checked here.
			basalrateBisher.datenEingetragenBasalrate = base.pruefeObDatenEingetragen(basalrateBisher);
			basalrateEmpfohlen.datenEingetragenBasalrate = base.pruefeObDatenEingetragen(basalrateEmpfohlen);
			return basalrateBisher.datenEingetragenBasalrate || basalrateEmpfohlen.datenEingetragenBasalrate;
		}

		protected override void setzeStandardwerte()
		{
			// Only when no interval is chosen (option key -1) is a default picked from the current
			// total. The assignment goes through the intervall setter, so the slots may be
			// converted to match the new option.
			if (Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlOptionSchluessel(intervall) == -1)
			{
				intervall = BasalrateIntervall.holeOptionStandardwert(gesamtBasalrate);
			}
		}

		/// <summary>
		/// This override and the following ones give fixed answers or do nothing: no entered values
		/// are reported, completeness is always true, the passed ergebnis object is returned
		/// unchanged, and no medication fields are returned (null).
		/// </summary>
		public override bool pruefeObWerteEingegeben(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
		{
			return false;
		}

		public override bool pruefeVollstaendigkeit(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
		{
			return true;
		}

		public override CT uebertrageNachCT(CT ergebnis, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bisherEmpfohlen)
		{
			return ergebnis;
		}

		public override void aktualisiereTherapie()
		{
		}

		public override void FuehreBerechnungenDurch(Einheit einheitErnaehrung)
		{
		}

		public override void uebernehmeTherapieFruehereUntersuchung(BasisInsulinTherapie insulintherapieUebernahme)
		{
			// Carries a previous examination's recommended plan into this examination's previous
			// plan. The argument must be a Basalrate, or the cast throws, and its
			// basalrateEmpfohlen is read without a null check.
			uebernehmeBasalrate(((Basalrate)insulintherapieUebernahme).basalrateEmpfohlen, basalrateBisher);
		}

		public override void uebernehmeTherapieBisher()
		{
			// Copies the previous plan, including its interval, into the recommended plan so it
			// can be edited from that starting point.
			uebernehmeBasalrate(basalrateBisher, basalrateEmpfohlen);
		}

		public override void setzeInsulinpraeparat(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf, string praeparate)
		{
		}

		public override List<string> ermittleFelderMedikation(Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen therapieBisherEmpfohlen)
		{
			return null;
		}

		public override string berichtsdatei()
		{
			// Full resource path of the overview report. The file name matches
			// DATEIBEHANDLUNGSPLAN.
			return "QuaroVio.Client.Berichte.BerichtDateien.BasalrateUebersicht.xaml";
		}

		public override string holeArztbriefdatei()
		{
			return "";
		}

		public static Basalrate ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
		{
			// Convenience overload: no directory path, and the patient number is taken from stamm.
			return ladeDatensatz(stamm, datum, signatur, string.Empty, stamm.patnummer);
		}

		public static Basalrate ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur, string pfad, int patientennummer)
		{
			// Loads both children separately from their tables, gives each a fresh grouped list
			// and labels it with its table name. Later code reads these labels through
			// lstTherapie.tabelle.
			Basalrate basalrate = new Basalrate
			{
				basalrateBisher = ladeBasalrateFuerBearbeitung(stamm, datum, _bezeichnungTabelleBisher, signatur, pfad, patientennummer)
			};
			basalrate.basalrateBisher.lstTherapie = new struktBasalrateListeListe(basalrate.basalrateBisher, false);
			basalrate.basalrateBisher.lstTherapie.tabelle = _bezeichnungTabelleBisher;
			basalrate.basalrateEmpfohlen = ladeBasalrateFuerBearbeitung(stamm, datum, _bezeichnungTabelleEmpfohlen, signatur, pfad, patientennummer);
			basalrate.basalrateEmpfohlen.lstTherapie = new struktBasalrateListeListe(basalrate.basalrateEmpfohlen, false);
			basalrate.basalrateEmpfohlen.lstTherapie.tabelle = _bezeichnungTabelleEmpfohlen;
			// The container is then passed through the base helpers that create and prepare a new
			// record. Each helper returns the instance to keep using, so the result is reassigned
			// each time.
			basalrate = BasisUntersuchungsdatenPatient.erstelleNeuenDatensatz<Basalrate>(basalrate, stamm, datum, signatur);
			basalrate = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Basalrate>(basalrate, stamm, datum, signatur);
			// The container counts as stored if at least one child is, regardless of what the base
			// helpers set.
			basalrate.datenInDatenbank = false;
			if (basalrate.basalrateBisher.datenInDatenbank || basalrate.basalrateEmpfohlen.datenInDatenbank)
			{
				basalrate.datenInDatenbank = true;
			}
			return basalrate;
		}

		public static Basalrate ladeBasalrateEmpfohlen(int patNum, DateTime datum)
		{
			// Reads the recommended table. If no record exists, a new container with an empty
			// recommended child is returned instead of null, so callers can always read
			// basalrateEmpfohlen on that path. The default interval is then applied based on the
			// total.
			Basalrate basalrate = ladeBasalrate(patNum, datum, _bezeichnungTabelleEmpfohlen, string.Empty);
			if (basalrate == null)
			{
				basalrate = new Basalrate
				{
					basalrateEmpfohlen = new Basalrate()
				};
			}
			basalrate.setzeStandardwerte();
			return basalrate;
		}

		public static Basalrate ladeBasalrateFuerBearbeitung(Stamm stamm, DateTime datum, string bezeichnungTabelle, Signatur signatur, string pfad, int patientennummer)
		{
			// The record read from the given table is passed to the base helper that prepares it
			// for editing, together with stamm, date and signatur.
			return BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<Basalrate>(ladeBasalrate(patientennummer, datum, bezeichnungTabelle, pfad), stamm, datum, signatur);
		}

		public static Basalrate ladeBasalrate(int patNum, DateTime datum, string bezeichnungTabelle, string pfad)
		{
			// Reads one record for patient, date and table through the data container. The
			// "datenzugriff" function and the XML alias identify the data contract to read.
			return new DatenbehaelterDBF<BasalrateListe, Basalrate>
			{
				vfpFunktion = "datenzugriff",
				xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
				tabelle = bezeichnungTabelle,
				verzeichnis = pfad,
				patient = patNum,
				termin = datum
			}.ladeDatensatz();
		}

		public static bool istDatensatzVorhanden(int patNum, DateTime datum)
		{
			// Both tables are queried even when the first already has a record. The result is true
			// if either one has data for that date.
			bool vorhandenBisher = istBasalrateVorhanden(patNum, datum, _bezeichnungTabelleBisher);
			bool vorhandenEmpfohlen = istBasalrateVorhanden(patNum, datum, _bezeichnungTabelleEmpfohlen);
			return vorhandenBisher || vorhandenEmpfohlen;
		}

		public static bool istBasalrateVorhanden(int patNum, DateTime datum, string bezeichnungTabelle)
		{
			return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<BasalrateListe, Basalrate>(patNum, datum, string.Empty, bezeichnungTabelle);
		}

		public static TerminListe ladeDaten(int patNum)
		{
			// The appointment list's sub-mask handler is switched to the basal rate view before
			// the list is built. This is a static assignment, so it affects every later use of
			// that handler.
			Termin._handlerTerminUntermaske = Termin.setzeBasalrate;
			DatenbehaelterDBF<BasalrateListe, Basalrate> datenbehaelterDBF = new DatenbehaelterDBF<BasalrateListe, Basalrate>();
			TerminListe terminListe = new TerminListe();
			datenbehaelterDBF.vfpFunktion = "datenzugriff";
			datenbehaelterDBF.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
			datenbehaelterDBF.tabelle = _bezeichnungTabelleEmpfohlen;
			datenbehaelterDBF.kriterium = "";
			datenbehaelterDBF.patient = patNum;
			// Only the recommended table is read, with an empty criterion, so all of the patient's
			// dates are returned.
			foreach (Basalrate item in datenbehaelterDBF.ladeListe())
			{
				item.datumOriginal = item.untersuchungsdatum;
				// Each loaded record becomes its own recommended child, so code that expects a
				// container can read basalrateEmpfohlen from a list entry. datumOriginal is set
				// from the examination date so a later save addresses the same row.
				item.basalrateEmpfohlen = item;
				item.basalrateEmpfohlen.datumOriginal = item.datumOriginal;
				terminListe.Add((Termin)(BasisUntersuchungsdatenPatient)item);
			}
			return terminListe;
		}

		public static struktBasalrateBoli ladeDaten(MemoryStream basalratenStream, Signatur signatur)
		{
			DatenbehaelterStream<BasalrateListe, Basalrate> datenbehaelterStream = new DatenbehaelterStream<BasalrateListe, Basalrate>
			{
				datenStromUebergabe = basalratenStream,
				signatur = signatur
			};
			// Reads a basal rate list from an in-memory XML stream checked with the given
			// signatur. The root element's "boli_tag" attribute is read as an extra daily count.
			BasalrateListe liste = datenbehaelterStream.ladeListe();
			// A missing or non-numeric "boli_tag" attribute gives 0 instead of an error.
			if (!int.TryParse(XmlFunktionen.ladeAttributWurzelElement(datenbehaelterStream.xmlErgebnis, "boli_tag"), out var boliTag))
			{
				boliTag = 0;
			}
			return new struktBasalrateBoli(liste, boliTag);
		}

		public static void speichereDatensatz(Basalrate datensatz)
		{
			// Saves the two children separately, each to its own table. Both must be present,
			// since they are dereferenced without a check.
			speichereBasalrate(datensatz.basalrateBisher, _bezeichnungTabelleBisher);
			speichereBasalrate(datensatz.basalrateEmpfohlen, _bezeichnungTabelleEmpfohlen);
		}

		private static void speichereBasalrate(Basalrate datensatz, string bezeichnungTabelle)
		{
			// A child with nothing entered that was never stored is skipped, so opening and
			// closing an empty plan creates no rows. A child that was stored before is still
			// written, even when it is now empty.
			if (!datensatz.datenEingetragenBasalrate && !datensatz.datenInDatenbank)
			{
				return;
			}
			// A child marked deleted (for example by PruefeTherapiePumpe) is never written back.
			if (!datensatz.alsGeloeschtMarkiert)
			{
				DatenbehaelterDBF<BasalrateListe, Basalrate> datenbehaelterDBF = new DatenbehaelterDBF<BasalrateListe, Basalrate>();
				datenbehaelterDBF.vfpFunktion = "speicheredatensatz";
				datenbehaelterDBF.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
				datenbehaelterDBF.tabelle = bezeichnungTabelle;
				datenbehaelterDBF.patient = datensatz.patnummer;
				// datumOriginal is used as the key, so a record is written under the date it was
				// loaded with even if untersuchungsdatum has changed since. SetzeDatumOriginalNeu
				// moves this key to the new date.
				datenbehaelterDBF.termin = datensatz.datumOriginal;
				BasalrateListe liste = new BasalrateListe { datensatz };
				datenbehaelterDBF.speichereDatensatz(liste);
			}
		}

		public static void aendereUntersuchungsdatum(Basalrate datensatz)
		{
			// Applies the date change to each child's table. A missing child is skipped by the
			// callee.
			aendereUntersuchungsdatumBasalrate(datensatz.basalrateBisher, _bezeichnungTabelleBisher);
			aendereUntersuchungsdatumBasalrate(datensatz.basalrateEmpfohlen, _bezeichnungTabelleEmpfohlen);
		}

		public static void aendereUntersuchungsdatumBasalrate(Basalrate datensatz, string bezeichnungTabelle)
		{
			if (datensatz != null)
			{
				DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<BasalrateListe, Basalrate>(datensatz, bezeichnungTabelle);
			}
		}

		public static void loescheDatensatz(int patNr, DateTime datum)
		{
			// Deletes the patient's record for that date from both tables, whether or not each one
			// exists.
			BasisUntersuchungsdatenPatient.loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelleBisher, patNr, datum);
			BasisUntersuchungsdatenPatient.loescheDatensatz(BEZEICHNUNGXMLALIAS, _bezeichnungTabelleEmpfohlen, patNr, datum);
		}

		public static bool enthaeltDaten(Basalrate basalrate, Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen bishEmpf)
		{
			// Chooses the child and its table by the enum value and checks data through
			// pruefeObDatenVorhandenSind, which uses memory when loaded and the database
			// otherwise. The container's datumOriginal is the date used for the lookup. Any other
			// enum value gives false.
			switch (bishEmpf)
			{
			case Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.bisher:
				return basalrate.pruefeObDatenVorhandenSind(basalrate.basalrateBisher, basalrate.patnummer, basalrate.datumOriginal, _bezeichnungTabelleBisher);
			case Auflistungen.AuflistungenInsulinTherapie.bisherEmpfohlen.empfohlen:
				return basalrate.pruefeObDatenVorhandenSind(basalrate.basalrateEmpfohlen, basalrate.patnummer, basalrate.datumOriginal, _bezeichnungTabelleEmpfohlen);
			default:
				return false;
			}
		}

		public static Basalrate ErstelleBasalrateDurchschnittswerte(IEnumerable<Basalrate> listeBasalraten)
		{
			// Builds a new plan whose slots are averages of the given plans. Slots that are zero
			// in every plan stay 0, and an empty input gives an all-zero plan.
			Basalrate basalrate = new Basalrate();
			foreach (PropertyInfo eigenschaftBasalratenwert in from d in typeof(Basalrate).GetProperties().ToList()
				where d.Name.StartsWith("basalrate") && d.Name.Length.Equals(LAENGEBASALRATEZEITPUNKT)
				select d)
			{
				// The average is only taken if at least one plan has a positive value in this
				// slot. This guard also keeps Average from running on an empty sequence.
				if (listeBasalraten.Where((Basalrate x) => Convert.ToDouble(eigenschaftBasalratenwert.GetValue(x, null)) > 0.0).Count() > 0)
				{
					// The average includes plans that are zero in this slot. For example, values
					// 1.0, 0 and 0.5 average to 0.5, rounded to three decimals.
					eigenschaftBasalratenwert.SetValue(basalrate, Math.Round(listeBasalraten.Average((Basalrate x) => Convert.ToDouble(eigenschaftBasalratenwert.GetValue(x, null))), 3));
				}
			}
			// The interval is set through its property setter, so the conversion for that option's
			// stored value runs on the averaged slots before the plan is returned.
			basalrate.intervall = BasalrateIntervall.holeOption("1");
			return basalrate;
		}
	}
}
