/*
 * Holds the current master record of one relative: names, sex, relationship, dates of birth,
 * death, diabetes onset and the type 1 stage starts, plus a few findings, serialized as a data
 * contract under short member names. Each date is kept in layers: a string member for storage, a
 * nullable DateTime, an accuracy kind with its own string member, and a FuzzyDatum that holds the
 * value. The outer layers read from the FuzzyDatum and write through its validating setter. Sex,
 * diabetes type and dates are checked against each other once validierungErlaubt is on, and the
 * locking loader switches it on after loading. validierung runs the mandatory-field, birth date
 * and diabetes checks, asking the user at most once per missing date, while static methods load
 * with or without a lock, create with a new number, save, unlock and reset the number counter.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Stammdaten;
using QuaroVio.Allgemein.BasisKlassen.Fehler;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Diabetestyp;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Stammdaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.Auflistungen.AuflistungenDatenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenStammdaten;
using static QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte.VerwandteBeziehung;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Daten des Verwandten (hier wird nur der jeweils aktuelle Datensatz verwaltet.)
    /// </summary>
    [DataContract(Name = "verw_st", Namespace = "")]
    [WoerterbucheintragAttribute("wbVerwandteStammdaten")]
    public class VerwandteStamm : BasisEingabeStammdaten
    {
        #region Felddefinition

        /// <summary>
        /// Set once the missing birth date question has been shown; from then on
        /// istGeburtsdatumAusgefuellt lets an empty date pass without asking again, whatever the
        /// answer was.
        /// </summary>
        private bool _warnungGeburtsdatum = false; // Variable für die Ausgabe der Warnung vor dem Speichern
        /// <summary>
        /// Same once-only flag for the missing diabetes date question in
        /// sindDiabetesangabenAusgefuellt; neither flag is reset anywhere in this class.
        /// </summary>
        private bool _warnungDiabetes = false;
        private int _verwandtenNummer;
        private Signatur _signatur;
        private string _nachname;
        private string _vorname;
        private Geschlecht _geschlecht;
        /// <summary>
        /// Raw birth date read by geburtsdatum and written by the geburtsdatum and
        /// geburtsdatumNullable setters, while geburtsdatumNullable itself reads from
        /// _geburtsdatumFuzzyDatum.
        /// </summary>
        private DateTime? _geburtsdatum;
        private artFuzzyDatum _geburtsdatumFuzzy;
        /// <summary>
        /// Holds the birth date together with its accuracy; the nullable, string and accuracy
        /// properties all read from it and replace it with a new FuzzyDatum on change.
        /// </summary>
        private FuzzyDatum _geburtsdatumFuzzyDatum;
        private artFuzzyDatum _todestagFuzzy;
        private DateTime? _todestag;
        private FuzzyDatum _todestagFuzzyDatum;
        private DiabTyp _diabetesTyp;
        private DateTime? _manifestationsdatum;
        private FuzzyDatum _manifestationFuzzyDatum;
        private bool _hypertonie;
        private bool _hyperlipidaemie;
        /// <summary>
        /// Starts at 0 and is set back to 0 after any sex assignment that leaves a male sex stored.
        /// </summary>
        private double _menarchealter = 0;
        private string _weitereDiagnosen;
        private VerwandteBeziehung _beziehung;
        /// <summary>
        /// The two type 1 stage dates start as empty FuzzyDatum objects, unlike the other
        /// FuzzyDatum fields, which stay unset until assigned.
        /// </summary>
        private FuzzyDatum _fuzzyDatumTyp1Stadium1 = new FuzzyDatum();
        private FuzzyDatum _fuzzyDatumTyp1Stadium2 = new FuzzyDatum();

        /// <summary>
        /// Equal to the DataContract name; passed to the data access calls as the XML alias of this
        /// record.
        /// </summary>
        private const string BEZEICHNUNGXMLALIAS = "verw_st";
        /// <summary>
        /// Table name looked up once from the language files when the type is initialized, then
        /// used for loading, locking, saving, unlocking and new numbers.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerwandteStammdaten");

        #endregion Felddefinition

        #region Eigenschaftsdefinition

        /// <summary>
        /// Record key, held in the column "verw_nr" named in every data access call below. The
        /// value -1 means no relative in ladeVerwandten and a failed number allocation in
        /// erstelleNeuenVerwandten.
        /// </summary>
        [DataMember(Name = "verw_nr")]
        [Woerterbucheintrag("wbVerwandtenNummer")]
        public int verwandtenNummer
        {
            get { return _verwandtenNummer; }
            set
            {
                _verwandtenNummer = value;
            }
        }

        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur { get { return _signatur; } set { _signatur = value; } }

        [DataMember(Name = "ver_name")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbVerwandter", "wbNachname", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar()]
        [ZeichenkettenKonvertierung]
        public string nachname
        {
            get { return _nachname; }
            // Also signals bezeichnungVerwandterName, because that label is built from both names;
            // the vorname setter does the same.
            set
            {
                _nachname = value;
                HinweisEigenschaftGeaendert(nameof(nachname));
                HinweisEigenschaftGeaendert(nameof(bezeichnungVerwandterName));
            }
        }

        [DataMember(Name = "ver_vornam")]
        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbVerwandter", "wbVorname", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar()]
        [ZeichenkettenKonvertierung]
        public string vorname
        {
            get { return _vorname; }
            set
            {
                _vorname = value;
                HinweisEigenschaftGeaendert(nameof(vorname));
                HinweisEigenschaftGeaendert(nameof(bezeichnungVerwandterName));
            }
        }

        /// <summary>
        /// String form of geschlecht for storage: reads the option's storage value and, on set,
        /// resolves the option by that value, so loading passes through the validating geschlecht
        /// setter.
        /// </summary>
        [DataMember(Name = "geschl")]
        [Woerterbucheintrag("wbVerwandter", "wbGeschlecht", artWoerterbuchErsetzung.medikation)]
        public string geschlechtSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(geschlecht); }
            set { geschlecht = Geschlecht.holeOption(value); }
        }

        [Required(ErrorMessage = "wbMeldungEingabeFehlend")]
        [Woerterbucheintrag("wbVerwandter", "wbGeschlecht", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar()]
        public Geschlecht geschlecht
        {
            get { return _geschlecht; }
            set
            {
                // The new sex is stored only if it fits the current diabetes type, with
                // validierungErlaubt passed along; a rejected value keeps the old one and raises
                // no notice.
                if (validiereGeschlechtDiabetestyp(validierungErlaubt, diabetestyp, value))
                {
                    _geschlecht = value;
                    HinweisEigenschaftGeaendert(nameof(geschlecht));
                }

                // Tests the stored sex, not the incoming value, so after a rejected change the
                // menarche age is reset only if the kept sex is male.
                if (Geschlecht.istMaennlich(geschlecht))
                {
                    menarchealter = 0;
                }
            }
        }

        /// <summary>
        /// Storage form of the birth date, converted by Umrechner to and from a string; setting it
        /// goes through geburtsdatumNullable and so through the birth date checks.
        /// </summary>
        [DataMember(Name = "geb_dat")]
        [IstDatum()]
        [Woerterbucheintrag("wbVerwandter", "wbGeburtsdatum", artWoerterbuchErsetzung.medikation)]
        public string geburtsdatumSrl { get { return Umrechner.holeDatum(geburtsdatumNullable); } set { geburtsdatumNullable = Umrechner.setzeDatum(value); } }

        /// <summary>
        /// Non-nullable view used by erstelleStrukturStammdaten, in which DateTime.MinValue stands
        /// for no date both ways: setting MinValue stores null, and reading null returns MinValue.
        /// This setter changes only the raw field, not the FuzzyDatum.
        /// </summary>
        public DateTime geburtsdatum
        {
            get
            {
                if (_geburtsdatum.HasValue)
                {
                    return _geburtsdatum.Value;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                _geburtsdatum = value;
                if (value == DateTime.MinValue)
                {
                    _geburtsdatum = null;
                }
                HinweisEigenschaftGeaendert(nameof(geburtsdatum));
            }
        }

        [Woerterbucheintrag("wbVerwandter", "wbGeburtsdatum", artWoerterbuchErsetzung.medikation)]
        public DateTime? geburtsdatumNullable
        {
            get
            {
                // Read from the FuzzyDatum, not from _geburtsdatum, so a date rejected by the
                // FuzzyDatum checks is not returned here.
                return FuzzyDatum.ladeDatum(geburtsdatumFuzzyDatum);
            }
            set
            {
                _geburtsdatum = value;
                HinweisEigenschaftGeaendert(nameof(geburtsdatumNullable));
                // Keeps the current accuracy kind and swaps only the date; the FuzzyDatum setter
                // may still reject the new value.
                geburtsdatumFuzzyDatum = new FuzzyDatum(geburtsdatumFuzzy, value);
            }
        }

        /// <summary>
        /// Storage form of the accuracy kind as the enum member's language text; on load it is
        /// parsed back and applied through geburtsdatumFuzzy.
        /// </summary>
        [DataMember(Name = "gebdatfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumGeburtstag")]
        public string geburtsdatumFuzzySrl
        {
            get { return SprachDateien.ladeEnumMemberWert(geburtsdatumFuzzy); }
            set { geburtsdatumFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }

        [Woerterbucheintrag("wbGenauigkeitDatumGeburtstag")]
        public artFuzzyDatum geburtsdatumFuzzy
        {
            // Accuracy is read back from the stored FuzzyDatum, so _geburtsdatumFuzzy only records
            // the last assigned kind.
            get { return FuzzyDatum.ladeArtFuzzy(geburtsdatumFuzzyDatum); }
            set
            {
                _geburtsdatumFuzzy = value;
                // Rebuilt from the new kind and the current date. Because setting the date keeps
                // the current kind and setting the kind keeps the current date, either order of
                // assignment during loading ends with both.
                geburtsdatumFuzzyDatum = new FuzzyDatum(value, geburtsdatumNullable);
            }
        }

        [ValidierungDatum(datumsfelder.geburtstag, 1)]
        [Woerterbucheintrag("wbVerwandter", "wbGeburtsdatum", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar()]
        public FuzzyDatum geburtsdatumFuzzyDatum
        {
            get
            {
                return _geburtsdatumFuzzyDatum;
            }
            set
            {
                // When validation is on and the new value empties the field, the base check
                // decides whether the birth date may be cleared; a false result drops the value
                // with no change notice.
                if (!PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren(_geburtsdatumFuzzyDatum, value))
                {
                    return;
                }
                // The new date is then checked against the old one and the current sex, and only a
                // passing value is stored and announced.
                if (validiereGeburtsdatum(_geburtsdatumFuzzyDatum, value, geschlecht))
                {
                    _geburtsdatumFuzzyDatum = value;
                    HinweisEigenschaftGeaendert(nameof(geburtsdatumFuzzyDatum));
                }
            }
        }

        [DataMember(Name = "toddatfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumTodestag")]
        public string todestagFuzzySrl
        {
            get { return SprachDateien.ladeEnumMemberWert(todestagFuzzy); }
            set { todestagFuzzy = FuzzyDatum.ladeArtFuzzy(value); }
        }

        [Woerterbucheintrag("wbGenauigkeitDatumTodestag")]
        public artFuzzyDatum todestagFuzzy
        {
            get { return FuzzyDatum.ladeArtFuzzy(todestagFuzzyDatum); }
            set
            {
                _todestagFuzzy = value;
                // Same rebuilding as for the birth date: the new kind combined with the current
                // death date.
                todestagFuzzyDatum = new FuzzyDatum(value, todestagNullable);
            }
        }

        [DataMember(Name = "tod_dat")]
        [IstDatum]
        [Woerterbucheintrag("wbVerwandter", "wbTodesdatum", artWoerterbuchErsetzung.medikation)]
        public string todestagSrl { get { return Umrechner.holeDatum(todestagNullable); } set { todestagNullable = Umrechner.setzeDatum(value); } }

        [Woerterbucheintrag("wbVerwandter", "wbTodesdatum", artWoerterbuchErsetzung.medikation)]
        public DateTime? todestagNullable
        {
            get
            {
                return FuzzyDatum.ladeDatum(todestagFuzzyDatum);
            }
            set
            {
                _todestag = value;
                HinweisEigenschaftGeaendert(nameof(todestagNullable));
                // Keeps the current accuracy kind; the FuzzyDatum setter then checks the date
                // against the death date rules.
                todestagFuzzyDatum = new FuzzyDatum(todestagFuzzy, value);
            }
        }

        [DatumVonGeburtsdatumAbhaengig("wbTodestag")]
        [Woerterbucheintrag("wbVerwandter", "wbTodesdatum", artWoerterbuchErsetzung.medikation)]
        [ValidierungDatum(datumsfelder.tod, 5)]
        [VomBenutzerAenderbar()]
        public FuzzyDatum todestagFuzzyDatum
        {
            get
            {
                return _todestagFuzzyDatum;
            }
            set
            {
                // Unlike the birth date, there is no separate check for clearing, and the change
                // notice is raised even when validiereDatum keeps the old value.
                if (validiereDatum(_todestagFuzzyDatum, value, datumsfelder.tod))
                {
                    _todestagFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert(nameof(todestagFuzzyDatum));
            }
        }

        /// <summary>
        /// String form of the diabetes type, resolved through DiabTyp.holeOption and stored via the
        /// validating diabetestyp setter.
        /// </summary>
        [DataMember(Name = "diab_typ")]
        [Woerterbucheintrag("wbVerwandter", "wbDiabetestyp", artWoerterbuchErsetzung.medikation)]
        public string diabetesTypSrl
        {
            get { return AuswahlOption.holeAuswahlSpeicherWert(diabetestyp); }
            set { diabetestyp = DiabTyp.holeOption(value); }
        }

        public DiabTyp diabetestyp
        {
            get { return _diabetesTyp; }
            set
            {
                // The type must fit the current sex; a rejected type keeps the old one without a
                // notice.
                if (validiereDiabetestyp(validierungErlaubt, value, geschlecht))
                {
                    _diabetesTyp = value;
                    HinweisEigenschaftGeaendert(nameof(diabetestyp));
                }
                // Tests the stored type, so the onset date is cleared whenever the type ends up
                // empty, also after a rejected change that kept an empty type. Clearing goes
                // through manifestationNullable and its checks.
                if (DiabTyp.IstLeer(_diabetesTyp))
                {
                    manifestationNullable = null;
                }
            }
        }

        /// <summary>
        /// Onset date in storage form; loading it runs the manifestation checks twice, first in
        /// manifestationNullable and then in manifestationFuzzyDatum.
        /// </summary>
        [DataMember(Name = "dia_dat")]
        [IstDatum]
        [Woerterbucheintrag("wbVerwandter", "wbDiabetesdatum", artWoerterbuchErsetzung.medikation)]
        public string manifestationsdatumSrl { get { return Umrechner.holeDatum(manifestationNullable); } set { manifestationNullable = Umrechner.setzeDatum(value); } }

        [Woerterbucheintrag("wbVerwandter", "wbDiabetesdatum", artWoerterbuchErsetzung.medikation)]
        public DateTime? manifestationNullable
        {
            get
            {
                return FuzzyDatum.ladeDatum(manifestationFuzzyDatum);
            }
            set
            {
                // Checked first against the raw previous date; only on success do the raw field,
                // the notice and a new FuzzyDatum with the current accuracy follow, and that
                // FuzzyDatum is checked again by its own setter.
                if (validiereDatum(_manifestationsdatum, value, datumsfelder.manifestation))
                {
                    _manifestationsdatum = value;
                    HinweisEigenschaftGeaendert(nameof(manifestationNullable));
                    manifestationFuzzyDatum = new FuzzyDatum(ArtFuzzyManifestationsdatum, value);
                }
            }
        }

        [DatumVonGeburtsdatumAbhaengig("wbDiabetesSeit")]
        [ValidierungDatum(datumsfelder.manifestation, 2.3)]
        [Woerterbucheintrag("wbVerwandter", "wbDiabetesdatum", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar()]
        public FuzzyDatum manifestationFuzzyDatum
        {
            get
            {
                return _manifestationFuzzyDatum;
            }
            set
            {
                // Same pattern as the death date: stored only if valid, with the notice raised
                // either way.
                if (validiereDatum(_manifestationFuzzyDatum, value, datumsfelder.manifestation))
                {
                    _manifestationFuzzyDatum = value;
                }
                HinweisEigenschaftGeaendert(nameof(manifestationFuzzyDatum));
            }
        }

        [DataMember(Name = "diadatfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumManifestation")]
        public string ArtFuzzyManifestationsdatumSrl
        {
            get { return SprachDateien.ladeEnumMemberWert(ArtFuzzyManifestationsdatum); }
            set { ArtFuzzyManifestationsdatum = FuzzyDatum.ladeArtFuzzy(value); }
        }

        [Woerterbucheintrag("wbGenauigkeitDatumManifestation")]
        public artFuzzyDatum ArtFuzzyManifestationsdatum
        {
            get { return FuzzyDatum.ladeArtFuzzy(manifestationFuzzyDatum); }
            set
            {
                // This accuracy kind has no raw field; it lives only inside
                // manifestationFuzzyDatum, rebuilt here with the current onset date.
                manifestationFuzzyDatum = new FuzzyDatum(value, manifestationNullable);
            }
        }

        /// <summary>
        /// Storage form of the stage 1 start date, which has no raw DateTime field and lives only
        /// in FuzzyDatumTyp1Stadium1.
        /// </summary>
        [DataMember(Name = "st1_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo",
               artAnmerkungWoerterbuchErsetzung.klammer, "wbBeginnDiabetesTyp1Stadium1")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium1")]
        public string DatumTyp1Stadium1Srl { get { return Umrechner.holeDatum(DatumTyp1Stadium1Nullable); } set { DatumTyp1Stadium1Nullable = Umrechner.setzeDatum(value); } }

        [Woerterbucheintrag("wbVerwandter", "wbBeginnDiabetesTyp1Stadium1", artWoerterbuchErsetzung.medikation)]
        public DateTime? DatumTyp1Stadium1Nullable
        {
            get { return FuzzyDatum.ladeDatum(FuzzyDatumTyp1Stadium1); }
            set
            {
                // The notice is raised before the new FuzzyDatum is built, so it fires even if the
                // stage 1 check then rejects the date.
                HinweisEigenschaftGeaendert(nameof(DatumTyp1Stadium1Nullable));
                FuzzyDatumTyp1Stadium1 = new FuzzyDatum(ArtFuzzyTyp1Stadium1, value);
            }
        }

        [DatumVonGeburtsdatumAbhaengig("wbStadium1Seit")]
        [Woerterbucheintrag("wbVerwandter", "wbBeginnDiabetesTyp1Stadium1", artWoerterbuchErsetzung.medikation)]
        [ValidierungDatum(datumsfelder.diabetesTyp1Stadium1, 2.1)]
        [VomBenutzerAenderbar()]
        public FuzzyDatum FuzzyDatumTyp1Stadium1
        {
            get
            {
                return _fuzzyDatumTyp1Stadium1;
            }
            set
            {
                // Checked with the stage 1 date rules; a failing value keeps the old date, and the
                // notice is raised either way.
                if (validiereDatum(_fuzzyDatumTyp1Stadium1, value, datumsfelder.diabetesTyp1Stadium1))
                {
                    _fuzzyDatumTyp1Stadium1 = value;
                }
                HinweisEigenschaftGeaendert(nameof(FuzzyDatumTyp1Stadium1));
            }
        }

        [DataMember(Name = "st1datfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium1")]
        public string ArtFuzzyTyp1Stadium1Srl
        {
            get { return SprachDateien.ladeEnumMemberWert(ArtFuzzyTyp1Stadium1); }
            set { ArtFuzzyTyp1Stadium1 = FuzzyDatum.ladeArtFuzzy(value); }
        }

        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium1")]
        public artFuzzyDatum ArtFuzzyTyp1Stadium1
        {
            get { return FuzzyDatum.ladeArtFuzzy(FuzzyDatumTyp1Stadium1); }
            set
            {
                // Rebuilt from the new kind and the current stage 1 date, as for the other dates.
                FuzzyDatumTyp1Stadium1 = new FuzzyDatum(value, DatumTyp1Stadium1Nullable);
            }
        }

        [DataMember(Name = "st2_dat")]
        [IstDatum]
        [AnmerkungenWoerterbucheintrag("wbDatumFuzzyNachGeburtInfo", artAnmerkungWoerterbuchErsetzung.klammer, "wbBeginnDiabetesTyp1Stadium2")]
        [Woerterbucheintrag("wbVerwandter", "wbBeginnDiabetesTyp1Stadium2", artWoerterbuchErsetzung.medikation)]
        public string DatumTyp1Stadium2Srl { get { return Umrechner.holeDatum(DatumTyp1Stadium2Nullable); } set { DatumTyp1Stadium2Nullable = Umrechner.setzeDatum(value); } }

        [Woerterbucheintrag("wbVerwandter", "wbBeginnDiabetesTyp1Stadium2", artWoerterbuchErsetzung.medikation)]
        public DateTime? DatumTyp1Stadium2Nullable
        {
            get { return FuzzyDatum.ladeDatum(FuzzyDatumTyp1Stadium2); }
            set
            {
                HinweisEigenschaftGeaendert(nameof(DatumTyp1Stadium2Nullable));
                // Stage 2 mirrors stage 1: notice first, then a new FuzzyDatum with the current
                // accuracy, checked by the stage 2 setter.
                FuzzyDatumTyp1Stadium2 = new FuzzyDatum(ArtFuzzyTyp1Stadium2, value);
            }
        }

        [DatumVonGeburtsdatumAbhaengig("wbStadium2Seit")]
        [Woerterbucheintrag("wbBeginnDiabetesTyp1Stadium2")]
        [ValidierungDatum(datumsfelder.diabetesTyp1Stadium2, 2.2)]
        [VomBenutzerAenderbar()]
        public FuzzyDatum FuzzyDatumTyp1Stadium2
        {
            get
            {
                return _fuzzyDatumTyp1Stadium2;
            }
            set
            {
                if (validiereDatum(_fuzzyDatumTyp1Stadium2, value, datumsfelder.diabetesTyp1Stadium2))
                {
                    _fuzzyDatumTyp1Stadium2 = value;
                }
                HinweisEigenschaftGeaendert(nameof(FuzzyDatumTyp1Stadium2));
            }
        }

        [DataMember(Name = "st2datfuz")]
        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium2")]
        public string ArtFuzzyTyp1Stadium2Srl
        {
            get { return SprachDateien.ladeEnumMemberWert(ArtFuzzyTyp1Stadium2); }
            set { ArtFuzzyTyp1Stadium2 = FuzzyDatum.ladeArtFuzzy(value); }
        }

        [Woerterbucheintrag("wbGenauigkeitDatumTyp1Stadium2")]
        public artFuzzyDatum ArtFuzzyTyp1Stadium2
        {
            get { return FuzzyDatum.ladeArtFuzzy(FuzzyDatumTyp1Stadium2); }
            set
            {
                FuzzyDatumTyp1Stadium2 = new FuzzyDatum(value, DatumTyp1Stadium2Nullable);
            }
        }

        /// <summary>
        /// Date that counts as the diabetes diagnosis for the current type, as chosen by
        /// HoleDiabetesdatumFuzzy; sindDiabetesangabenAusgefuellt tests it.
        /// </summary>
        public FuzzyDatum DiabetesDiagnoseDatumFuzzy
        {
            get
            {
                return HoleDiabetesdatumFuzzy(diabetestyp);
            }
        }

        /// <summary>
        /// This flag and hyperlipidaemie are plain stored values without validation or change
        /// notice.
        /// </summary>
        [DataMember(Name = "hypertonie")]
        [Woerterbucheintrag("wbVerwandter", "wbHypertonie", artWoerterbuchErsetzung.medikation)]
        public bool hypertonie { get { return _hypertonie; } set { _hypertonie = value; } }

        [DataMember(Name = "hyperlipid")]
        [Woerterbucheintrag("wbVerwandter", "wbHyperlipidaemie", artWoerterbuchErsetzung.medikation)]
        public bool hyperlipidaemie { get { return _hyperlipidaemie; } set { _hyperlipidaemie = value; } }

        /// <summary>
        /// Age at menarche as a double; the geschlecht setter resets it to 0 for a male relative,
        /// and that reset also raises a notice for this property.
        /// </summary>
        [DataMember(Name = "men_alter")]
        [Woerterbucheintrag("wbVerwandter", "wbMenarchealter", artWoerterbuchErsetzung.medikation)]
        public double menarchealter
        {
            get { return _menarchealter; }
            set
            {
                _menarchealter = value;
                HinweisEigenschaftGeaendert(nameof(menarchealter));
            }
        }

        [DataMember(Name = "chronkrank")]
        [ZeichenkettenKonvertierung]
        [Woerterbucheintrag("wbVerwandter", "wbDiagnosenWeiter", artWoerterbuchErsetzung.medikation)]
        public string weitereDiagnosen
        {
            get { return _weitereDiagnosen; }
            set
            {
                _weitereDiagnosen = value;
                HinweisEigenschaftGeaendert(nameof(weitereDiagnosen));
            }
        }

        /// <summary>
        /// istGeburtsdatumAusgefuellt reads it to make the birth date mandatory for the relations
        /// that istKindGeschwisterHalbgeschwister accepts.
        /// </summary>
        public VerwandteBeziehung beziehung
        {
            get { return _beziehung; }
            set
            {
                _beziehung = value;
                HinweisEigenschaftGeaendert(nameof(beziehung));
            }
        }

        /// <summary>
        /// Für die Belegung des Buttonnamens mit Inhalt.
        /// </summary>
        public string bezeichnungVerwandterName { get { return nachname + ", " + vorname; } }

        /// <summary>
        /// Marks this record as relatives' master data for the base class.
        /// </summary>
        protected override artStammdaten _artStammdaten => artStammdaten.verwandte;

        #endregion Eigenschaftsdefinition

        #region Prozeduren

        /// <summary>
        /// Versuch der einmaligen Bereinigung der Daten beim Laden der Verwandtendatei.
        /// </summary>
        public bool validierung()
        {
            // The checks run in order and stop at the first failure: mandatory fields, then birth
            // date, then diabetes data. If an earlier check fails, later questions are not asked
            // on this call.
            if (!validierungPflichtfelder(true))
            {
                return false;
            }
            if (!istGeburtsdatumAusgefuellt())
            {
                return false;
            }
            if (!sindDiabetesangabenAusgefuellt())
            {
                return false;
            }
            return true;
        }

        private bool istGeburtsdatumAusgefuellt()
        {
            // A filled birth date passes without any message.
            if (istFuzzyDatumBefuellt(geburtsdatumFuzzyDatum))
            {
                return true;
            }
            // For these relations an empty birth date is an error: a warning is shown and false is
            // returned every time, regardless of the flag.
            if (istKindGeschwisterHalbgeschwister(beziehung))
            {
                MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungVerwandteGeburtsdatumGeschwister"));
                return false;
            }
            // Any earlier question about the birth date, answered yes or no, lets an empty date
            // pass now.
            if (_warnungGeburtsdatum)
            {
                return true;
            }
            // Asks whether to keep the record without the date; the flag is set before the answer
            // is checked. For example, a first call answered No returns false, and a second
            // validierung on the same object returns true here without asking.
            MessageBoxResult datenspeichernMb = MeldungFrage.meldungFrage(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                            "wbMeldungVerwandteFrageSpeichern",
                            SprachDateien.ladeZeichenKetten("wbGeburtsdatum")),
                        SprachDateien.ladeZeichenKetten("wbGeburtsdatumFehlend"));
            _warnungGeburtsdatum = true;
            if (datenspeichernMb.Equals(MessageBoxResult.Yes))
            {
                return true;
            }
            return false;
        }

        private bool sindDiabetesangabenAusgefuellt()
        {
            // Without a diabetes type, meaning null or an empty storage value, no diagnosis date
            // is needed.
            if (diabetestyp == null || AuswahlOption.holeAuswahlSpeicherWert(diabetestyp) == "")
            {
                return true;
            }
            // The date tested depends on the type via DiabetesDiagnoseDatumFuzzy, for example the
            // stage 1 start for type 1 stage 1.
            if (istFuzzyDatumBefuellt(DiabetesDiagnoseDatumFuzzy))
            {
                return true;
            }
            if (_warnungDiabetes)
            {
                return true;
            }

            // Labels for the question: the onset wording by default, and the general diabetes date
            // wording for the type 1 precursor stages.
            string bezeichnung = "wbManifestation";
            string meldung = "wbManifestationFehlend";
            if (DiabTyp.IstVorstufeTyp1(diabetestyp))
            {
                bezeichnung = "wbDiabetesdatum";
                meldung = "wbEingabeFehlend";
            }
            MessageBoxResult datenspeichernMb = MeldungFrage.meldungFrage(
                ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                    "wbMeldungVerwandteFrageSpeichern",
                    SprachDateien.ladeZeichenKetten(bezeichnung)),
                SprachDateien.ladeZeichenKetten(meldung));
            // As with the birth date, the question is asked at most once per object, and a No
            // blocks only this call.
            _warnungDiabetes = true;
            if (datenspeichernMb.Equals(MessageBoxResult.Yes))
            {
                return true;
            }
            return false;
        }

        private bool PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren(FuzzyDatum fuzzyDatumAlt, FuzzyDatum fuzzyDatumNeu)
        {
            // With validation off (ladeVerwandten switches it on only after loading), any value
            // passes here, including an empty one.
            if (!validierungErlaubt)
            {
                return true;
            }

            bool xmlOkay = true;
            // Only when WurdeFeldGeleert reports the change as a clearing does the parameterless
            // base check run, and its result decides; other changes pass on to
            // validiereGeburtsdatum.
            if (WurdeFeldGeleert(fuzzyDatumAlt, fuzzyDatumNeu))
            {
                xmlOkay = PruefeLeerenWerteGeburtsdatumNotwendigUndLeeren();
            }
            return xmlOkay;
        }

        private FuzzyDatum HoleDiabetesdatumFuzzy(DiabTyp diabTyp)
        {
            // Stays null for a type 1 value that is none of stages 1 to 3.
            FuzzyDatum datumFuzzy = null;
            // Type 1 stages 1 and 2 have their own start dates, while type 1 stage 3 and every
            // non-type-1 value use the manifestation date. For example, type 1 stage 2 returns
            // FuzzyDatumTyp1Stadium2.
            if (DiabTyp.IstTyp1(diabTyp))
            {
                if (DiabTyp.IstTyp1Stadium1(diabTyp))
                {
                    datumFuzzy = FuzzyDatumTyp1Stadium1;
                }
                else if (DiabTyp.IstTyp1Stadium2(diabTyp))
                {
                    datumFuzzy = FuzzyDatumTyp1Stadium2;
                }
                else if (DiabTyp.IstTyp1Stadium3(diabTyp))
                {
                    datumFuzzy = manifestationFuzzyDatum;
                }
            }
            else
            {
                datumFuzzy = manifestationFuzzyDatum;
            }
            return datumFuzzy;
        }

        public void entsperreVerwandten()
        {
            // Releases the lock that ladeVerwandten(int, out bool) takes on this record's row,
            // matched by "verw_nr".
            DatenbehaelterUntersuchungsdaten.entsperreDatensatz(verwandtenNummer, _bezeichnungTabelle, "verw_nr");
        }

        public override struktStammdaten erstelleStrukturStammdaten()
        {
            // The sex is wrapped in a GeschlechtFaul, geburtsdatum passes DateTime.MinValue when
            // no birth date is set, and the death date stays nullable.
            return new struktStammdaten(new GeschlechtFaul() { Wert = geschlecht }, geburtsdatum, todestagNullable, artStammdaten.verwandte);
        }

        public override string ErmittleBezeichnungDiabetesdatum()
        {
            // Always the manifestation label, whatever the diabetes type.
            return SprachDateien.ladeWoerterbuchEintragAusEnum(datumsfelder.manifestation);
        }

        #endregion Prozeduren

        #region Ladefunktionen für die ganze Datei

        /// <summary>
        /// Laden des letzten Datensatzes
        /// </summary>
        /// <param name="verwandtenID"></param>
        /// <param name="verwandterGesperrt"></param>
        /// <returns></returns>
        public static VerwandteStamm ladeVerwandten(int verwandtenID, out bool verwandterGesperrt)
        {
            verwandterGesperrt = false;
            VerwandteStamm eintrag = null;
            // The id -1 is treated as no relative: null is returned with the lock flag false.
            if (verwandtenID == -1)
            {
                return eintrag;
            }

            // Loads the current record and locks it; the out flag reports whether the data layer
            // found it locked.
            eintrag = DatenbehaelterUntersuchungsdaten.ladeDatensatzMitSperrung<VerwandteStammListe, VerwandteStamm>(verwandtenID, BEZEICHNUNGXMLALIAS, _bezeichnungTabelle, "verw_nr", out verwandterGesperrt);
            if (verwandterGesperrt)
            {
                // Null is also returned for id -1, so only verwandterGesperrt tells the two cases
                // apart.
                return null; // Das ist ein Notausstieg. Der Verwandtendatensatz wird gesperrt.
            }

            // With no stored record for the id, a new empty one is created with that number and
            // the facility signature from the application properties, so an unlocked id other than
            // -1 always yields an object.
            if (eintrag == null)
            {
                eintrag = new VerwandteStamm()
                {
                    verwandtenNummer = verwandtenID,
                    signatur = (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung],
                };
            }

            // Validation is switched on only after loading, so the setters that run while the
            // record is filled neither check nor ask; the other overloads do not switch it on.
            eintrag.validierungErlaubt = true;
            return eintrag;
        }

        /// <summary>
        /// Laden des letzten Datensatzes
        /// </summary>
        /// <param name="verwandtenID"></param>
        /// <returns></returns>
        public static VerwandteStamm ladeVerwandten(int verwandtenID)
        {
            // An empty path sends the call to the lock-free overload.
            return ladeVerwandten(verwandtenID, string.Empty);
        }

        /// <summary>
        /// Laden von alten Datensätzen
        /// </summary>
        /// <param name="verwandtenID"></param>
        /// <param name="pfadMitDaten"></param>
        /// <returns></returns>
        public static VerwandteStamm ladeVerwandten(int verwandtenID, string pfadMitDaten)
        {
            // Loads from the given path without locking and without turning on validation.
            return DatenbehaelterUntersuchungsdaten.ladeStammdaten<VerwandteStammListe, VerwandteStamm>(verwandtenID, "verw_nr", BEZEICHNUNGXMLALIAS, pfadMitDaten);
        }

        /// <summary>
        /// Neuanlegen
        /// </summary>
        /// <returns></returns>
        public static VerwandteStamm erstelleNeuenVerwandten(out bool erfolgreich)
        {
            VerwandteStamm eintrag = null;
            erfolgreich = true;
            eintrag = new VerwandteStamm()
            {
                verwandtenNummer = holeNeueID(_bezeichnungTabelle, "maxverw", "verw_nr"),
                signatur = (Signatur)Application.Current.Properties[eigenschaftenApplication.signaturEinrichtung],
            };

            // On -1 the failure is reported through erfolgreich and an error message, but the
            // object is still returned, carrying number -1.
            if (eintrag.verwandtenNummer == -1)
            {
                erfolgreich = false;
                BenachrichtigungFehler.meldungZeichenkette(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFehlerNeuAnlegen", SprachDateien.ladeZeichenKetten("wbVerwandterGenitiv")));
            }

            return eintrag;
        }

        public static void speichereVerwandten(VerwandteStamm stamm)
        {
            DatenbehaelterDBF<VerwandteStammListe, VerwandteStamm> verwandtenData = new DatenbehaelterDBF<VerwandteStammListe, VerwandteStamm>();
            // "speicheredatensatz" names the data-layer function to run, and the record's number
            // goes into the patient slot so the row is found by "verw_nr".
            verwandtenData.vfpFunktion = "speicheredatensatz";
            verwandtenData.xmlDatenVertrag = BEZEICHNUNGXMLALIAS;
            verwandtenData.tabelle = _bezeichnungTabelle;
            verwandtenData.patient = stamm.verwandtenNummer;
            verwandtenData.bezeichnungID = "verw_nr";
            // The single record is wrapped in a one-element VerwandteStammListe, the list type the
            // container is declared with.
            var xmlDatei = new VerwandteStammListe() { stamm };
            verwandtenData.speichereDatensatz(xmlDatei);
        }

        /// <summary>
        /// Wenn eine falsche ID vergeben wurde
        /// </summary>
        /// <param name="verwID"></param>
        public static void setzeIDZurueck(int verwID)
        {
            // Resets the same "maxverw" counter that erstelleNeuenVerwandten draws from.
            setzeIDZurueck(verwID, "maxverw");
        }

        #endregion Ladefunktionen für die ganze Datei
    }
}
