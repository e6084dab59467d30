/*
 * Holds one patient's lung function record and works out how the measured FEV1 and vital capacity
 * compare with reference values for the patient's height, age and sex. Setting fev1, vc or
 * groesseVerlauf recomputes the matching percent property. The recomputation reads alter, which
 * the date setter and setzeAlter derive from strktStammdaten. The Srl properties carry the data
 * contract names and convert dates and flags to and from their serialized string and int forms.
 * Static methods route loading, existence checks, saving and date changes through
 * Datenzugriff.DatenbehaelterUntersuchungsdaten, keyed by patient number and date.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListe(typeof(MukoviszidoseListe))]
    [DatenVonPatient]
    [Vektor("vktMukoviszidose")]
	[Woerterbucheintrag("wbMukoviszidose")]
    public class Mukoviszidose : BasisUntersuchungsdatenPatient
    {

        #region Eigenschaften - Umlenkung in public - Setzer und Getter

        /// <summary>
        /// Loaded once, when the class is first used, from the language files under the key
        /// "tblMukoviszidose"; bezeichnungTabelle returns this value.
        /// </summary>
        public static string _bezeichnungTabelle = 
                SprachDateien.ladeZeichenKetten("tblMukoviszidose");

		public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Serialized form of the examination date. The setter goes through the validated DateTime
        /// property, so a date that fails validation is dropped without an error, and the old value
        /// stays.
        /// </summary>
        [WoerterbucheintragAttribute("wbDatum")]
        [DataMember(Name = "lung_dat")]
        public string untersuchungsdatumMukoviszidoseSrl
        {
            get => Umrechner.holeDatum(this.untersuchungsdatumMukoviszidose);
            set => this.untersuchungsdatumMukoviszidose = Umrechner.setzeDatum(value);
        }

        private DateTime? _untersuchungsdatumMukoviszidose = null;

        public DateTime? untersuchungsdatumMukoviszidose
        {
            get { return _untersuchungsdatumMukoviszidose; }
            set
            {
                // A rejected value leaves the old date, the stored age and any change notification
                // untouched. A new date changes alter, but the percent values are not recomputed
                // here; call berechneProzente afterwards if they must follow the new age.
                if (this.validiereuntersuchungsdatumMukoviszidose(value))
                {
                    _untersuchungsdatumMukoviszidose = value;
					HinweisEigenschaftGeaendert("untersuchungsdatumMukoviszidose");
					alter = BasisUntersuchungsdaten.berechneAlter(value, strktStammdaten);
                }
            }
        }

		private double _fev1 = 0;

		[VomBenutzerAenderbarAttribute]
		[WoerterbucheintragAttribute("wbVolumenForciertExspiratorischIn1SekKurz")]
		[AnmerkungenWoerterbucheintragAttribute("wbVolumenForciertExspiratorischIn1Sek")]
		[DataMember(Name = "fev1")]
		public double fev1
        {
			get { return _fev1; }
			set
			{
				// Every assignment, including one made during deserialization, recomputes
				// fev1Prozent from the current height, age and sex.
				_fev1 = value;
				this.berechneProzentFEV1();
			}
		}

		private double _fev1Prozent = 0;

		/// <summary>
		/// Written only by berechneProzentFEV1, and reset to 0 whenever the inputs do not allow a
		/// result.
		/// </summary>
		[WertBerechnetAttribute]
		public double fev1Prozent
        {
			get { return _fev1Prozent; }
			set 
			{ 
				_fev1Prozent = value;
				HinweisEigenschaftGeaendert("fev1Prozent");
			}
		}

		private double _vc = 0;

		[VomBenutzerAenderbarAttribute]
		[WoerterbucheintragAttribute("wbVitalkapazitaetKurz")]
		[AnmerkungenWoerterbucheintragAttribute("wbVitalkapazitaet")]
		[DataMember(Name = "vc")]
		public double vc
        {
			get { return _vc; }
			set
			{
				// Mirrors fev1: each assignment recomputes vcProzent.
				_vc = value;
				this.berechneProzentVC();
			}
		}

		private double _vcProzent = 0;

		public double vcProzent
		{
			get { return _vcProzent; }
			set
			{
				_vcProzent = value;
				HinweisEigenschaftGeaendert("vcProzent");
			}
		}

		private bool _systemischeSteroidgabe = false;

		[WoerterbucheintragAttribute("wbSteroidgabeSystemisch")]
		[DataMember(Name = "steroide")]
		public int systemischeSteroidgabeSrl
		{
			get { return Umrechner.boolToInt(this.systemischeSteroidgabe); }
			set {  _systemischeSteroidgabe = Umrechner.intToBool(value); }
		}

		[VomBenutzerAenderbarAttribute]
		[WoerterbucheintragAttribute("wbSteroidgabeSystemisch")]
		public bool systemischeSteroidgabe
        {
			get { return _systemischeSteroidgabe; }
			set
			{
				_systemischeSteroidgabe = value;
				HinweisEigenschaftGeaendert("systemischeSteroidgabe");
			}
		}

		private bool _kontinuierlicheSondierungPEG = false;

		[WoerterbucheintragAttribute("wbSondierungKontinuierlich")]
		[DataMember(Name = "sondierung")]
		public int kontinuierlicheSondierungPEGSrl
        {
			// Like systemischeSteroidgabeSrl, this writes the field directly and raises no change
			// notification.
			set { _kontinuierlicheSondierungPEG = Umrechner.intToBool(value); }
			get { return Umrechner.boolToInt(this.kontinuierlicheSondierungPEG); }
		}

		[VomBenutzerAenderbarAttribute]
		[WoerterbucheintragAttribute("wbSondierungKontinuierlich")]
		public bool kontinuierlicheSondierungPEG
        {
			get { return _kontinuierlicheSondierungPEG; }
			set 
			{ 
				_kontinuierlicheSondierungPEG = value;
				HinweisEigenschaftGeaendert("kontinuierlicheSondierungPEG");
			}
		}

		private int _exazerbationenPulmonal = 0;

		[VomBenutzerAenderbarAttribute]
		[WoerterbucheintragAttribute("wbExazerbationenPulmonalAnzahl")]
		[DataMember(Name = "exazerb")]
		public int exazerbationenPulmonal
		{
			get { return _exazerbationenPulmonal; }
			set
			{
				_exazerbationenPulmonal = value;
			}
		}

		private double _groesseVerlauf = 0;

		public double groesseVerlauf 
		{ 
			get { return _groesseVerlauf; }
			set 
			{ 
				// Height feeds both reference formulas, so a change recomputes both percent
				// values.
				_groesseVerlauf = value;
				this.berechneProzente();
			} 
		}

		[KopierenNichtErlaubtAttribute]
		public override bool istVonVerlaufAbhaenging => true;

		[KopierenNichtErlaubtAttribute]
		public override string xmlAlias => BEZEICHNUNGXMLALIAS;

		[KopierenNichtErlaubtAttribute]
		public override string bezeichnungTabelle => _bezeichnungTabelle;


		#endregion
		//#####################################################################
		#region Konstruktoren, Destruktoren

		public Mukoviszidose()
		{ }

        /// <summary>
        /// Sets the inherited untersuchungsdatum only; untersuchungsdatumMukoviszidose stays null
        /// until it is set or ladeDatensatz fills it.
        /// </summary>
        public Mukoviszidose(int patNum, DateTime untersdat)
        {
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
        }


		#endregion
		//#####################################################################
		#region Methoden / Funktionen

		public void setzeAlter()
		{
			// Needs strktStammdaten to be set. The percent values are not refreshed afterwards.
			this.alter = BasisUntersuchungsdaten.berechneAlter(
				this.untersuchungsdatumMukoviszidose, this.strktStammdaten);
		}

        /// <summary>
		/// überprüft, ob die Eingabe gültige Werte enthält. Datum muss korrekt gefüllt
		/// und innerhalb der Behandlungsepisode und des Lebens liegen
		/// </summary>
		/// <param name="datumMuko"></param>
		/// <returns></returns>
		private bool validiereuntersuchungsdatumMukoviszidose(
			DateTime? datumMuko)
        {
			// An empty or badly filled date is rejected first. After that, the date must pass the
			// patient-related range check against the master data.
			if (!this.validiereDatumLeer(datumMuko))
				return false;
			return BasisUntersuchungsdaten.validiereDatumPatientenbezogen(datumMuko,
				"wbUntersuchungsdatum", this.strktStammdaten);
		}

		/// <summary>
		/// Use this after alter or the master data change, since neither triggers a recomputation
		/// by itself.
		/// </summary>
		public void berechneProzente()
		{
			this.berechneProzentFEV1();
			this.berechneProzentVC();
		}

		/// <summary>
		/// Die Berechnung wird für Erwachsene nach Knudson durchgeführt
		/// und für Kinder und Jugendliche nach Quanjer
		/// </summary>
		public void berechneProzentFEV1()
        {
			double faktorWerte = 0;

			// The value is reset first, so every early return and every failed calculation leaves
			// 0 rather than a stale percentage.
			this.fev1Prozent = 0;

			if (strktStammdaten.geschlechtFaul == null)
				return;

			if (strktStammdaten.geschlechtFaul.istGeschlechtDivers())
				return;

			// A missing measurement or height (0 or less) leaves the result at 0.
			if (this.fev1 > 0 && this.groesseVerlauf > 0)
			{
				switch (this.strktStammdaten.geschlechtFaul.holeEnumWert())
				{
					case AuflistungenStammdaten.geschlecht.weiblich:
					case AuflistungenStammdaten.geschlecht.unbekannt:

						// The reference value comes from a quadratic formula in height and age,
						// with the coefficient set picked by sex and by an age limit. Worked
						// example: female, groesseVerlauf 165, alter 30 gives 0.4333 +
						// 0.00011496·27225 − 0.00361·30 − 0.000194·900 ≈ 3.280. With fev1 2.5,
						// fev1Prozent = 100 / 3.280 · 2.5 ≈ 76.2.
						if (this.alter < 18)
							faktorWerte = -0.871 +
								0.00011496 * (this.groesseVerlauf * this.groesseVerlauf) +
								0.06537 * this.alter;
						else
							faktorWerte = 0.4333 +
							 0.00011496 * (this.groesseVerlauf * this.groesseVerlauf) +
							(-0.00361) * this.alter +
							(-0.000194) * (this.alter * this.alter);

						break;

					case AuflistungenStammdaten.geschlecht.maennlich:
					case AuflistungenStammdaten.geschlecht.D:

						// The age limit for this group is 20, not 18 as in the other branch.
						if (this.alter < 20)
							faktorWerte = -0.7453 +
								0.00014098 * (this.groesseVerlauf * this.groesseVerlauf) +
								(-0.04106) * this.alter +
								0.004477 * (this.alter * this.alter);
						else
							faktorWerte = 0.5536 +
							0.00014098 * (this.groesseVerlauf * this.groesseVerlauf) +
							(-0.01303) * this.alter +
							(-0.000172) * (this.alter * this.alter);

						break;
				}
				// Only a positive reference value is used. This avoids dividing by zero and a
				// negative percentage when the formula gives 0 or less, for example for very small
				// heights.
				if (faktorWerte > 0)
					this.fev1Prozent = 100 / faktorWerte * this.fev1;
			}
		}

		/// <summary>
		/// Berechnung der Vitalkapazität auf der Grundlage des Patientenalters
		/// für Erwachsene nach Knudson und für Kinder und Jugendliche nach Quanjer
		/// </summary>
		public void berechneProzentVC()
		{
			double faktorWerte = 0;
			// Same reset-first rule as in berechneProzentFEV1. The gates on sex, measurement and
			// height are the same, but the coefficients differ.
			this.vcProzent = 0;

			if (strktStammdaten.geschlechtFaul == null)
				return;

			if (strktStammdaten.geschlechtFaul.istGeschlechtDivers())
				return;

			if (this.vc > 0 && this.groesseVerlauf > 0)
			{
				switch (this.strktStammdaten.geschlechtFaul.holeEnumWert())
				{
					case AuflistungenStammdaten.geschlecht.weiblich:
					case AuflistungenStammdaten.geschlecht.unbekannt:
						if (this.alter < 18)
							faktorWerte = -1.2082 +
								0.00014815 * (this.groesseVerlauf * this.groesseVerlauf) +
								0.05916 * this.alter;
						else 
							faktorWerte = (-0.356) +
								0.00014815 * (this.groesseVerlauf * this.groesseVerlauf) +
								0.0187 * this.alter +
								(-0.000382) * (this.alter * this.alter);
						break;

					case AuflistungenStammdaten.geschlecht.maennlich:
					case AuflistungenStammdaten.geschlecht.D:
						if (this.alter < 20)
							faktorWerte = (-0.2584) +
								0.00018642 * (this.groesseVerlauf * this.groesseVerlauf) +
								(-0.20415) * this.alter +
								0.010133 * (this.alter * this.alter);
						else
							faktorWerte = (-0.1933) +
								0.00018642 * (this.groesseVerlauf * this.groesseVerlauf) +
								0.00064 * this.alter +
								(-0.000269) * (this.alter * this.alter);
						break;
				}

				// Computed like fev1Prozent: measured vc as a percentage of the positive reference
				// value.
				if (faktorWerte > 0)
					this.vcProzent = 100 / faktorWerte * this.vc;
			}
		}

        /// <summary>
        /// Empty, so ladeDatensatz's call to it changes nothing for this type.
        /// </summary>
        protected override void setzeStandardwerte()
        {
        }


		#endregion
		//#####################################################################
		#region Statische Methoden


		public static Mukoviszidose ladeDatensatz(Stamm stamm,
			DateTime datum, Signatur signatur)
		{
			// Looks up a stored record by patient number and date. When none exists, a new one is
			// created for that date. Otherwise it is marked as already present in the database.
			Mukoviszidose muko = Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatz
				<MukoviszidoseListe, Mukoviszidose>(stamm.patnummer, datum);

			if (muko == null)
			{
				muko = BasisUntersuchungsdatenPatient.erstelleNeuenDatensatz<Mukoviszidose>(
					stamm, datum, signatur);
				muko.untersuchungsdatumMukoviszidose = datum;
			}
			else
				muko.datenInDatenbank = true;

			// A stored record with a MinValue examination date takes the general
			// untersuchungsdatum instead. If validation rejects that date, the setter keeps the
			// old value.
			if (muko.untersuchungsdatumMukoviszidose.Equals(DateTime.MinValue))
				muko.untersuchungsdatumMukoviszidose = muko.untersuchungsdatum;

			// These flags are set last, after any date assignment above, so they describe the
			// finished, loaded state. datumOriginal keeps the date that was asked for.
			muko.datenGeladen = true;
			muko.datumOriginal = datum;
			muko.validierungErlaubt = true;
			muko.setzeStandardwerte();
			return muko;
		}

		public static bool istDatensatzVorhanden(int patNum, DateTime datum)
		{
			// Checks only for a record with this patient number and date, without loading it.
			return Datenzugriff.DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden
				<MukoviszidoseListe, Mukoviszidose>(patNum, datum);
		}

		public static void speichereDatensatz(Mukoviszidose datensatz)
		{
			Datenzugriff.DatenbehaelterUntersuchungsdaten.speichereDatensatz
				<MukoviszidoseListe, Mukoviszidose>(datensatz);
		}

		public static void aendereUntersuchungsdatum(Mukoviszidose datensatz)
		{
			// Passes the whole record to the store. Which of its date fields serve as the old and
			// new key is decided by Datenzugriff.
			Datenzugriff.DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum
				<MukoviszidoseListe, Mukoviszidose>(datensatz);
		}

		#endregion	
        //#####################################################################

        
    }
}
