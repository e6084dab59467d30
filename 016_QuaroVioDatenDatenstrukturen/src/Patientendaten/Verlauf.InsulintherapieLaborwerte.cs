/*
 * Extends the partial Verlauf class with insulin therapy, metabolic derailment and laboratory
 * fields. Each value sits in a backing field behind a property, and most setters raise
 * HinweisEigenschaftGeaendert so that listeners re-read the value. DataMember names fix the short
 * serialized keys. Selection options are serialized through companion string properties with the
 * Srl suffix, which convert to and from option objects. Several setters start follow-up
 * calculations: fasting glucose and fasting insulin feed the HOMA index, HbA1c feeds SDS and
 * dependent values, cholesterol, HDL and LDL refresh the cholesterol calculations, creatinine
 * feeds GFR and GOT feeds the Fib-4 score.
 */
using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

using AttributVerlauf = QuaroVio.Allgemein.AttributKlassen.Verlauf;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
	public partial class Verlauf : BasisUntersuchungsdatenPatient
	{
		#region Eigenschaften

		/// <summary>
		/// The DataMember name is the key in stored data, so renaming it breaks reading of records
		/// already saved under "wbf_a1"; the same holds for every other DataMember name in this
		/// class.
		/// </summary>
		[DataMember(Name = "wbf_a1")]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbMedikation", "wbPraeparateUndDosierung", artWoerterbuchErsetzung.medikation)]
		[ZeichenkettenKonvertierung()]
		public string medikamentePraeparateDosierung
		{
			get { return _medikamentePraeparateDosierung; }
			set
			{
				_medikamentePraeparateDosierung = value;
				base.HinweisEigenschaftGeaendert(nameof(medikamentePraeparateDosierung));
			}
		}

		[DataMember(Name = "bikarb")]
		[Woerterbucheintrag("wbBikarbonatgabe")]
		public string entgleisungBikarbonatgabeSrl
		{
			// Serialization view of entgleisungBikarbonatgabe: the getter turns the option into
			// its stored string through AuswahlOption.holeAuswahlSpeicherWert.
			get { return AuswahlOption.holeAuswahlSpeicherWert(entgleisungBikarbonatgabe); }
			// Assigns through the typed property rather than the field, so any logic added to that
			// setter also runs when data is loaded.
			set { entgleisungBikarbonatgabe = JaNeinLeer.holeOption(value); }
		}

		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbBikarbonatgabe")]
		public JaNeinLeer entgleisungBikarbonatgabe
		{
			// Unlike most properties here, this setter raises no change notification.
			get { return _entgleisungBikarbonatgabe; }
			set { _entgleisungBikarbonatgabe = value; }
		}

		[DataMember(Name = "t_inf")]
		[Woerterbucheintrag("wbElektrolytinfusion")]
		public string entgleisungInfusionSrl
		{
			// Same string-to-option pairing as entgleisungBikarbonatgabeSrl, here for the infusion
			// flag.
			get { return AuswahlOption.holeAuswahlSpeicherWert(entgleisungInfusion); }
			set { entgleisungInfusion = JaNeinLeer.holeOption(value); }
		}

		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbElektrolytinfusion")]
		public JaNeinLeer entgleisungInfusion
		{
			get { return _entgleisungInfusion; }
			set { _entgleisungInfusion = value; }
		}

		public string entgleisungInsulinperfusorSrl
		{
			// String view of entgleisungInsulinperfusor, converted with JaNeinLeer.holeOption like
			// the other derailment flags.
			get { return AuswahlOption.holeAuswahlSpeicherWert(entgleisungInsulinperfusor); }
			set { entgleisungInsulinperfusor = JaNeinLeer.holeOption(value); }
		}

		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbInsulinperfusor")]
		public JaNeinLeer entgleisungInsulinperfusor
		{
			get { return _entgleisungInsulinperfusor; }
			set { _entgleisungInsulinperfusor = value; }
		}

		[DataMember(Name = "art_bis")]
		[Woerterbucheintrag("wbInsulintherapieArtBisher")]
		public artInsulinTherapie artInsulintherapieBisher
		{
			get { return _artInsulintherapieBisher; }
			set
			{
				// Changing the therapy kind can change istErnaehrungBisherBefuellt, which reads
				// this value; this setter only announces the kind itself.
				_artInsulintherapieBisher = value;
				base.HinweisEigenschaftGeaendert(nameof(artInsulintherapieBisher));
			}
		}

		[DataMember(Name = "noinsulin")]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbInsulintherapieBisherKeine")]
		public bool keineInsulintherapieBisher
		{
			get { return _keineInsulintherapieBisher; }
			set
			{
				_keineInsulintherapieBisher = value;
				base.HinweisEigenschaftGeaendert(nameof(keineInsulintherapieBisher));
				// Also announces the computed istErnaehrungBisherBefuellt, because that property
				// has no setter of its own to raise a notification.
				base.HinweisEigenschaftGeaendert(nameof(istErnaehrungBisherBefuellt));
			}
		}

		/// <summary>
		/// Holds the previous therapy object that istErnaehrungBisherBefuellt passes on together
		/// with its kind; the setter raises no notification.
		/// </summary>
		public BasisInsulinTherapie insulintherapieBisher
		{
			get { return _insulintherapieBisher; }
			set { _insulintherapieBisher = value; }
		}

		/// <summary>
		/// Computed on every read from the previous therapy kind and object, with
		/// bisherEmpfohlen.bisher choosing which side ermittleSichtbarkeitPfeilErnaehrung
		/// evaluates. KopierenNichtErlaubt keeps it out of copying, since it has no setter.
		/// </summary>
		[KopierenNichtErlaubt()]
		public bool istErnaehrungBisherBefuellt
		{
			get
			{
				return ermittleSichtbarkeitPfeilErnaehrung(
					artInsulintherapieBisher,
					insulintherapieBisher,
					bisherEmpfohlen.bisher
				);
			}
		}

		[DataMember(Name = "art_emp")]
		[Woerterbucheintrag("wbInsulinterhapieArtEmpfohlen")]
		public artInsulinTherapie artInsulintherapieEmpfohlen
		{
			get { return _artInsulintherapieEmpfohlen; }
			set
			{
				_artInsulintherapieEmpfohlen = value;
				base.HinweisEigenschaftGeaendert(nameof(artInsulintherapieEmpfohlen));
			}
		}

		[DataMember(Name = "noinsuline")]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbInsulintherapieEmpfohlenKeine")]
		public bool keineInsulintherapieEmpfohlen
		{
			get { return _keineInsulintherapieEmpfohlen; }
			set
			{
				_keineInsulintherapieEmpfohlen = value;
				base.HinweisEigenschaftGeaendert(nameof(keineInsulintherapieEmpfohlen));
				// Announces the computed recommended-side property as well, mirroring
				// keineInsulintherapieBisher.
				base.HinweisEigenschaftGeaendert(nameof(istErnaehrungEmpfohlenBefuellt));
			}
		}

		public BasisInsulinTherapie insulintherapieEmpfohlen
		{
			get { return _insulintherapieEmpfohlen; }
			set { _insulintherapieEmpfohlen = value; }
		}

		[KopierenNichtErlaubt()]
		public bool istErnaehrungEmpfohlenBefuellt
		{
			get
			{
				// Same evaluation as istErnaehrungBisherBefuellt, but fed with the recommended
				// kind, the recommended therapy object and the empfohlen selector.
				return ermittleSichtbarkeitPfeilErnaehrung(
					artInsulintherapieEmpfohlen,
					insulintherapieEmpfohlen,
					bisherEmpfohlen.empfohlen
				);
			}
		}

		[DataMember(Name = "einh_be")]
		[Woerterbucheintrag("wbKohlenhydrate")]
		public string einheitErnaehrungSrl
		{
			// Reads and writes the backing field directly, so loading a unit through this property
			// raises no notification for einheitErnaehrung.
			get { return AuswahlOption.holeAuswahlSpeicherWert(_einheitErnaehrung); }
			// Einheit.ladeEinheit resolves the stored string against the "Einheiten.Einheit_be"
			// unit list.
			set { _einheitErnaehrung = Einheit.ladeEinheit("Einheiten.Einheit_be", value); }
		}

		[VomBenutzerAenderbar()]
		[WertLeer()]
		[Woerterbucheintrag("wbKohlenhydrateEinheit")]
		public Einheit einheitErnaehrung
		{
			get { return _einheitErnaehrung; }
			set
			{
				_einheitErnaehrung = value;
				base.HinweisEigenschaftGeaendert(nameof(einheitErnaehrung));
			}
		}

		/// <summary>
		/// The setter only swaps the reference and raises no notification.
		/// </summary>
		public BasisInsulinTherapieListe lstDatenInsulintherapie
		{
			get { return _lstDatenInsulintherapie; }
			set { _lstDatenInsulintherapie = value; }
		}

		public CT insulinStandard
		{
			get { return _insulinStandard; }
			set
			{
				_insulinStandard = value;
				base.HinweisEigenschaftGeaendert(nameof(insulinStandard));
			}
		}

		[DataMember(Name = "bz")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[AnmerkungenWoerterbucheintrag("wbBlutzuckerPostPrandial")]
		[Woerterbucheintrag("wbBlutzuckerPostPrandialKurz")]
		public double blutzuckerPostprandial
		{
			get { return _blutzuckerPostprandial; }
			set
			{
				_blutzuckerPostprandial = value;
				base.HinweisEigenschaftGeaendert(nameof(blutzuckerPostprandial));
			}
		}

		[DataMember(Name = "bz_nuecht")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbBlutzuckerNuechtern")]
		public double blutzuckerNuechtern
		{
			get { return _blutzuckerNuechtern; }
            set
            {
                _blutzuckerNuechtern = value;
                base.HinweisEigenschaftGeaendert(nameof(blutzuckerNuechtern));
                // Recomputes the HOMA index after the new value is stored, so the calculation sees
                // it; InsulinNuechtern does the same.
                BerechneHOMAIndexUndSetzeWert();
            }
        }

		[DataMember(Name = "uz")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbUrinzucker")]
		public string urinzucker
		{
			get { return _urinzucker; }
			set
			{
				_urinzucker = value;
				base.HinweisEigenschaftGeaendert(nameof(urinzucker));
			}
		}

		[DataMember(Name = "kalium")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbKalium")]
		public double kalium
		{
			get { return _kalium; }
			set
			{
				_kalium = value;
				base.HinweisEigenschaftGeaendert(nameof(kalium));
			}
		}

		[DataMember(Name = "natrium")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbNatrium")]
		public double natrium
		{
			get { return _natrium; }
			set
			{
				_natrium = value;
				base.HinweisEigenschaftGeaendert(nameof(natrium));
			}
		}

		[DataMember(Name = "aceton")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbUrinaceton")]
		public string urinaceton
		{
			get { return _urinaceton; }
			set
			{
				_urinaceton = value;
				base.HinweisEigenschaftGeaendert(nameof(urinaceton));
			}
		}

		[DataMember(Name = "ph")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbPhWert")]
		public double phWert
		{
			get { return _phWert; }
			set
			{
				_phWert = value;
				base.HinweisEigenschaftGeaendert(nameof(phWert));
			}
		}

		[DataMember(Name = "hydrbut")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[AnmerkungenWoerterbucheintrag("wbBetaHydroxyButyrat")]
		[Woerterbucheintrag("wbBetaOHButyrat")]
		public double betaOHButyrat
		{
			get { return _betaOHButyrat; }
			set
			{
				_betaOHButyrat = value;
				base.HinweisEigenschaftGeaendert(nameof(betaOHButyrat));
			}
		}

		[DataMember(Name = "bikarb_blu")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbBikarbonat")]
		public double bikarbonat
		{
			get { return _bikarbonat; }
			set
			{
				_bikarbonat = value;
				base.HinweisEigenschaftGeaendert(nameof(bikarbonat));
			}
		}

		[DataMember(Name = "ins_nuec")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbInsulinNuechtern")]
		public double InsulinNuechtern
		{
			get { return _insulinNuechtern; }
            set
            {
                _insulinNuechtern = value;
                base.HinweisEigenschaftGeaendert(nameof(InsulinNuechtern));
                BerechneHOMAIndexUndSetzeWert();
            }
        }

        /// <summary>
        /// Not serialized; it is filled by BerechneHOMAIndexUndSetzeWert whenever fasting glucose
        /// or fasting insulin changes.
        /// </summary>
        public double HOMAIndex
        {
            get
            {
                return _homaIndex;
            }
            set
            {
                _homaIndex = value;
                base.HinweisEigenschaftGeaendert(nameof(HOMAIndex));
                // Only a positive index produces display text; zero, negative values and NaN
                // (which fails the > 0 test) clear the text. For example 2.5 yields " (", the
                // localized wbHOMAIndex label, ": ", the value formatted by
                // Umrechner.doubleToString and ")".
                if (value > 0)
                {
                    AnzeigeHOMAIndex = " (" + SprachDateien.ladeZeichenKetten("wbHOMAIndex") + ": " + Umrechner.doubleToString(value) + ")";
                }
                else
                {
                    AnzeigeHOMAIndex = string.Empty;
                }
            }
        }

        /// <summary>
        /// The setter is public, so a caller can overwrite the text that HOMAIndex builds.
        /// </summary>
        public string AnzeigeHOMAIndex
        {
            get { return _anzeigeHomaIndex; }
            set
            {
                _anzeigeHomaIndex = value;
                base.HinweisEigenschaftGeaendert(nameof(AnzeigeHOMAIndex));
            }
        }

		[DataMember(Name = "hba1c")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbHbA1c")]
		public double hbA1c
		{
			get { return _hbA1c; }
			set
			{
				// The SDS calculation runs only when the value actually changes: setting 7.0 twice
				// calls berechneSDSHb once, though the dependent properties and the notification
				// still run both times. Double.Equals treats NaN as equal to NaN, so repeating NaN
				// is also skipped.
				if (!_hbA1c.Equals(value))
				{
					berechneSDSHb(value);
				}
				_hbA1c = value;
				// Negative input is stored as 0, so -1 reads back as 0 from the getter.
				if (value < 0)
				{
					_hbA1c = 0;
				}
				// Receives value as passed in, not the field that may have been clamped to 0.
				berechneHbA1cAbhaengigeEigenschaften(value);
				base.HinweisEigenschaftGeaendert(nameof(hbA1c));
			}
		}

		/// <summary>
		/// Serialized but not marked as user-editable; it is written by the HbA1c calculations.
		/// </summary>
		[DataMember(Name = "hbasds")]
		[Woerterbucheintrag("wbHbA1cSDS")]
		public double hba1cSDS
		{
			get { return _hba1cSDS; }
			set
			{
				_hba1cSDS = value;
				base.HinweisEigenschaftGeaendert(nameof(hba1cSDS));
			}
		}

		[DataMember(Name = "hbgroup")]
		[Woerterbucheintrag("wbHbA1cSDSGruppenzugehoerigkeit")]
		public int hba1cGruppe
		{
			get { return _hba1cGruppe; }
			set
			{
				_hba1cGruppe = value;
				base.HinweisEigenschaftGeaendert(nameof(hba1cGruppe));
			}
		}

		/// <summary>
		/// This and the next two string properties carry no DataMember name and hold display values
		/// from the HbA1c-dependent calculations.
		/// </summary>
		public string hbA1cUmgerechnet
		{
			get { return _hbA1cUmgerechnet; }
			set
			{
				_hbA1cUmgerechnet = value;
				base.HinweisEigenschaftGeaendert(nameof(hbA1cUmgerechnet));
			}
		}

		public string hbA1cMOM
		{
			get { return _hbA1cMOM; }
			set
			{
				_hbA1cMOM = value;
				base.HinweisEigenschaftGeaendert(nameof(hbA1cMOM));
			}
		}

		public string adag
		{
			get { return _adag; }
			set
			{
				_adag = value;
				base.HinweisEigenschaftGeaendert(nameof(adag));
			}
		}

		[DataMember(Name = "fructo")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbFructosamin")]
		public double fruktosamin
		{
			get { return _fruktosamin; }
			set
			{
				_fruktosamin = value;
				base.HinweisEigenschaftGeaendert(nameof(fruktosamin));
			}
		}

		[DataMember(Name = "c_pep")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbCPeptid")]
		public double cPeptid
		{
			get { return _cPeptid; }
			set
			{
				_cPeptid = value;
				base.HinweisEigenschaftGeaendert(nameof(cPeptid));
			}
		}

		[DataMember(Name = "chol")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbCholesterin")]
		public double cholesterin
		{
			get { return _cholesterin; }
			set
			{
				_cholesterin = value;
				// Refreshes the cholesterol calculations before announcing the change, so
				// listeners reacting to the notification see updated results; hdl and ldl follow
				// the same order.
				aktualisiereCholesterinBerechnungen();
				base.HinweisEigenschaftGeaendert(nameof(cholesterin));
			}
		}

		[DataMember(Name = "chol_hdl")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbCholesterinHDL")]
		public double hdl
		{
			get { return _hdl; }
			set
			{
				_hdl = value;
				aktualisiereCholesterinBerechnungen();
				base.HinweisEigenschaftGeaendert(nameof(hdl));
			}
		}

		[DataMember(Name = "chol_ldl")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbCholesterinLDL")]
		public double ldl
		{
			get { return _ldl; }
			set
			{
				_ldl = value;
				aktualisiereCholesterinBerechnungen();
				base.HinweisEigenschaftGeaendert(nameof(ldl));
			}
		}

		/// <summary>
		/// Computed on each read, never stored: total cholesterol minus HDL, only when both are
		/// positive and never below zero. For example 200 and 50 give 150, 40 and 50 give 0, and an
		/// HDL of 0 gives 0.
		/// </summary>
		[KopierenNichtErlaubt()]
		public double nonHdl
		{
			get
			{
				if ((cholesterin > 0) && (hdl > 0))
				{
					return System.Math.Max(cholesterin - hdl, 0);
				}
				return 0;
			}
		}

		[KopierenNichtErlaubt()]
		public double remnantCholesterin
		{
			get
			{
				// All three inputs must be positive; otherwise 0 is returned so a missing value
				// never looks like a result.
				if ((ldl > 0) && (hdl > 0) && (cholesterin > 0))
				{
					// Total minus HDL minus LDL, floored at zero: 200, 50 and 120 give 30, while
					// 150, 60 and 100 would give -10 and return 0.
					return System.Math.Max(cholesterin - hdl - ldl, 0);
				}
				return 0;
			}
		}

		[DataMember(Name = "tg")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbTriglyceride")]
		public double triglyceride
		{
			get { return _triglyceride; }
			set
			{
				_triglyceride = value;
				base.HinweisEigenschaftGeaendert(nameof(triglyceride));
			}
		}

		[DataMember(Name = "nuchtern")]
		[Woerterbucheintrag("wbFettwerteNuechtern")]
		public string fetteNuecht
		{
			// Uses JaNein rather than JaNeinLeer, so this fasting flag is converted through
			// JaNein.holeOption.
			get { return AuswahlOption.holeAuswahlSpeicherWert(fetteNuechtern); }
			set { fetteNuechtern = JaNein.holeOption(value); }
		}

		[VomBenutzerAenderbar()]
		[AttributVerlauf.Laborwert()]
		[Woerterbucheintrag("wbFettwerteNuechtern")]
		public JaNein fetteNuechtern
		{
			get { return _fetteNuechtern; }
			set
			{
				_fetteNuechtern = value;
				base.HinweisEigenschaftGeaendert(nameof(fetteNuechtern));
			}
		}

		/// <summary>
		/// The rechtsLinks replacement in the dictionary entry applies to the long and short texts
		/// of each thyroid value in the same way.
		/// </summary>
		[DataMember(Name = "sd_t4")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbTetrajodthyronin", "wbTetrajodthyroninKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double t4
		{
			get { return _t4; }
			set
			{
				_t4 = value;
				base.HinweisEigenschaftGeaendert(nameof(t4));
			}
		}

		[DataMember(Name = "sd_fte")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbT4Frei", "wbT4FreiKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double fT4
		{
			get { return _fT4; }
			set
			{
				_fT4 = value;
				base.HinweisEigenschaftGeaendert(nameof(fT4));
			}
		}

		[DataMember(Name = "sd_t3")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbTrijodthyronin", "wbTrijodthyroninKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double t3
		{
			get { return _t3; }
			set
			{
				_t3 = value;
				base.HinweisEigenschaftGeaendert(nameof(t3));
			}
		}

		[DataMember(Name = "sd_ft3")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbT3Frei", "wbT3FreiKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double fT3
		{
			get { return _fT3; }
			set
			{
				_fT3 = value;
				base.HinweisEigenschaftGeaendert(nameof(fT3));
			}
		}

		[DataMember(Name = "sd_tsh")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[AnmerkungenWoerterbucheintrag("wbThyreoideaStimulierendesHormon")]
		[Woerterbucheintrag("wbThyreoideaStimulierendesHormonThyreotropin", "wbThyreoideaStimulierendesHormonKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double tsh
		{
			get { return _tsh; }
			set
			{
				_tsh = value;
				base.HinweisEigenschaftGeaendert(nameof(tsh));
			}
		}

		[DataMember(Name = "krea")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbKreatininSerum")]
		public double kreatinin
		{
			get { return _kreatinin; }
			set
			{
				_kreatinin = value;
				// Recalculates GFR from the new creatinine before the change is announced.
				berechneGFR();
				base.HinweisEigenschaftGeaendert(nameof(kreatinin));
			}
		}

		/// <summary>
		/// Despite the property name gfr, the serialized key is "ecc"; it holds the measured value,
		/// while eGFR carries no DataMember name.
		/// </summary>
		[DataMember(Name = "ecc")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[AnmerkungenWoerterbucheintrag("wbGlomerulaereFiltrationsrateGemessen")]
		[Woerterbucheintrag("wbGlomerulaereFiltrationsrateKurzGemessen")]
		public double gfr
		{
			get { return _gfr; }
			set
			{
				_gfr = value;
				base.HinweisEigenschaftGeaendert(nameof(gfr));
			}
		}

		public double eGFR
		{
			get { return _eGFR; }
			set
			{
				_eGFR = value;
				base.HinweisEigenschaftGeaendert(nameof(eGFR));
			}
		}

		[DataMember(Name = "got")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[AnmerkungenWoerterbucheintrag("wbGlutamatOxalacetatTransaminase", artAnmerkungWoerterbuchErsetzung.klammer, "wbGlutamatOxalacetatTransaminaseAspartatAminotransferaseKurz")]
		[Woerterbucheintrag("wbAspartatAminotransferase", "wbAspartatAminotransferaseKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double got
		{
			get { return _got; }
			set
			{
				_got = value;
                // Updates the Fib-4 score as soon as GOT changes and before listeners are
                // notified; ggt below triggers no such calculation.
                BerechneFib4ScoreUndSetzeWert();
                base.HinweisEigenschaftGeaendert(nameof(got));
			}
		}

		[DataMember(Name = "ggt")]
		[AttributVerlauf.Laborwert()]
		[VomBenutzerAenderbar()]
		[Woerterbucheintrag("wbGammaGlutamyltransferase", "wbGammaGlutamyltransferaseKurz", artWoerterbuchErsetzung.rechtsLinks)]
		public double ggt
		{
			get { return _ggt; }
			set
			{
				_ggt = value;
				base.HinweisEigenschaftGeaendert(nameof(ggt));
			}
		}
		#endregion
	}
}
