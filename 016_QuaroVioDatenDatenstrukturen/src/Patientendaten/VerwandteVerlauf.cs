/*
 * Holds one follow-up examination of a relative: measurements, antibody results and medication,
 * serialized as a data contract with short XML member names. Accepted height and weight changes
 * recompute the BMI, and the two blood pressure setters check each new value against the other
 * one. The static methods load one record or a list through `DatenbehaelterDBF` and save one
 * record, using the table name read from the language files. Loading sets `datumOriginal`, and
 * saving passes that value as the appointment key rather than the current date.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Verwandte;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    #region VerwandteVerlauf

    /// <summary>
    /// The contract name comes from `BEZEICHNUNGXMLALIAS`, the same constant passed as
    /// `xmlDatenVertrag` to every data access call below, so serialized element and data access
    /// stay in step.
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    [Woerterbucheintrag("wbVerwandteVerlaufsdaten")]
    public class VerwandteVerlauf : BasisUntersuchungsdaten
    {
        #region Eigenschaften

        private int _verwandtenNummer;
        private Signatur _signatur;
        /// <summary>
        /// Null means no examination date; `untersuchungsdatum` exposes this as
        /// `DateTime.MinValue`.
        /// </summary>
        private DateTime? _untersuchungsdatum;
        private double _groesse;
        private double _gewicht;
        private VerwandteArtMessung _artMessung;
        /// <summary>
        /// BMI is stored, not serialized (its property has no `DataMember`), and is rebuilt from
        /// weight and height.
        /// </summary>
        private double _bmi;
        private int _blutdruckSystolisch;
        private int _blutdruckDiastolisch;
        private int _mad;
        private string _immunologieICA;
        private string _immunologieGAD;
        private string _immunologieIA2;
        private string _immunologieIAA;
        private string _immunologieZnT8;
        private string _medikamente;
        /// <summary>
        /// Appointment list used by the date validation and by `aktualisiereTerminliste`.
        /// </summary>
        private TerminListe _lstTermine;

        #endregion Eigenschaften

        #region WCF-Datenvertrag

        private const string BEZEICHNUNGXMLALIAS = "verw_verl";

        [DataMember(Name = "verw_nr")]
        [Woerterbucheintrag("wbVerwandtenNummer")]
        public int verwandtenNummer { get => _verwandtenNummer; set => _verwandtenNummer = value; }

        [DataMember(Name = "signatur")]
        [Woerterbucheintrag("wbSignatur")]
        public Signatur signatur { get => _signatur; set => _signatur = value; }

        /// <summary>
        /// The date travels as a string converted by `Umrechner`; setting it goes through
        /// `untersuchungsdatumNullable`, so only that property name is announced as changed.
        /// </summary>
        [DataMember(Name = "auf_dat")]
        [Woerterbucheintrag("wbVerwandter", "wbUntersuchungsdatum", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string untersuchungsdatumSrl
        {
            get => Umrechner.holeDatum(untersuchungsdatumNullable);
            set => untersuchungsdatumNullable = Umrechner.setzeDatum(value);
        }

        #endregion WCF-Datenvertrag

        #region übergreifende Eigenschaften

        public DateTime untersuchungsdatum
        {
            // Callers that need a non-null `DateTime` get `MinValue` as the marker for a missing
            // date.
            get => _untersuchungsdatum.HasValue ? _untersuchungsdatum.Value : DateTime.MinValue;
            set
            {
                _untersuchungsdatum = value;
                // `MinValue` is mapped back to null, so writing the getter's result back keeps the
                // field empty instead of storing a real date of year 1.
                if (value == DateTime.MinValue)
                    _untersuchungsdatum = null;
                HinweisEigenschaftGeaendert("untersuchungsdatum");
            }
        }

        public DateTime? untersuchungsdatumNullable
        {
            get => _untersuchungsdatum;
            set
            {
                // Stores the value as given, null included, and raises the change notice only
                // under its own name, not under "untersuchungsdatum".
                _untersuchungsdatum = value;
                HinweisEigenschaftGeaendert("untersuchungsdatumNullable");
            }
        }

        #endregion übergreifende Eigenschaften

        #region vom Benutzer änderbare Eigenschaften

        [DataMember(Name = "gros")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVerwandter", "wbGroesse", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public double groesse
        {
            get => _groesse;
            set
            {
                // A rejected height is dropped silently: the field keeps its old value, no notice
                // is raised and the BMI stays unchanged.
                if (validiereGroesse(value))
                {
                    _groesse = value;
                    HinweisEigenschaftGeaendert("groesse");
                    // The BMI is recomputed with the current weight after each accepted height, so
                    // setting height and weight in either order ends with a BMI for the final
                    // pair.
                    berechneBMI();
                }
            }
        }

        [DataMember(Name = "gew")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVerwandter", "wbGewicht", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public double gewicht
        {
            get => _gewicht;

            set
            {
                // Same pattern as `groesse`: only a value accepted by `validiereGewicht` is
                // stored, announced and used for a new BMI.
                if (validiereGewicht(value))
                {
                    _gewicht = value;
                    HinweisEigenschaftGeaendert("gewicht");
                    berechneBMI();
                }
            }
        }

        [DataMember(Name = "artgg")]
        [Woerterbucheintrag("wbVerwandter", "wbErhebungArt", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string artMessungSrl
        {
            // Serialized as the option's storage value; on reading, `holeOption` maps the string
            // back and the `artMessung` setter raises the change notice.
            get => AuswahlOption.holeAuswahlSpeicherWert(artMessung);
            set => artMessung = VerwandteArtMessung.holeOption(value);
        }

        [VomBenutzerAenderbar]
        public VerwandteArtMessung artMessung
        {
            get => _artMessung;
            set
            {
                _artMessung = value;
                HinweisEigenschaftGeaendert("artMessung");
            }
        }

        public double bmi
        {
            get => _bmi;
            // No check here; the value is overwritten whenever height or weight is accepted.
            set
            {
                _bmi = value;
                HinweisEigenschaftGeaendert("bmi");
            }
        }

        [DataMember(Name = "rrsys")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVerwandter", "wbBlutdruckSystolisch", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int blutdruckSystolisch
        {
            get => _blutdruckSystolisch;
            set
            {
                // The check uses the current diastolic value, so whether a systolic value is
                // accepted depends on which of the two was set first, in the editor and during
                // deserialization.
                if (validiereBlutdruckSystolisch(value, blutdruckDiastolisch))
                {
                    _blutdruckSystolisch = value;
                    HinweisEigenschaftGeaendert("blutdruckSystolisch");
                }
            }
        }

        [DataMember(Name = "rrdia")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVerwandter", "wbBlutdruckDiastolisch", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int blutdruckDiastolisch
        {
            get => _blutdruckDiastolisch;
            set
            {
                // Mirrors the systolic setter, passing the stored systolic value with the new
                // diastolic one.
                if (validiereBlutdruckDiastolisch(blutdruckSystolisch, value))
                {
                    _blutdruckDiastolisch = value;
                    HinweisEigenschaftGeaendert("blutdruckDiastolisch");
                }
            }
        }

        [DataMember(Name = "mad")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMittlererArteriellerDruck")]
        [Woerterbucheintrag("wbVerwandter", "wbMittlererArteriellerDruckKurz", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int mad
        {
            get => _mad;
            set
            {
                // The value is stored and announced before the range check, so a value outside 30
                // to 200 is still kept; the result of `ueberpruefeBereich` is not used.
                _mad = value;
                HinweisEigenschaftGeaendert("mad");

                ueberpruefeBereich(value, 30, 200);
            }
        }

        [DataMember(Name = "ak_ica")]
        [AnmerkungenWoerterbucheintrag("wbInselzellAntikoerper")]
        [Woerterbucheintrag("wbVerwandter", "wbInselzellAntikoerperKurz", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string immunologieICA
        {
            // The antibody strings are stored as given, without validation or change notice.
            get => _immunologieICA;
            set => _immunologieICA = value;
        }

        [DataMember(Name = "ak_gad")]
        [AnmerkungenWoerterbucheintrag("wbGlutamatDecarboxylaseAntikoerper", Auflistungen.AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.klammer, "wbGlutamatDecarboxylaseAntikoerperKurz")]
        [Woerterbucheintrag("wbVerwandter", "wbGlutamatDecarboxylaseAntikoerperKurz", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string immunologieGAD
        {
            get => _immunologieGAD;
            set => _immunologieGAD = value;
        }

        [DataMember(Name = "ak_ia2")]
        [Woerterbucheintrag("wbVerwandter", "wbTyrosinPhosphataseAntikoerper", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string immunologieIA2
        {
            get => _immunologieIA2;
            set => _immunologieIA2 = value;
        }

        [DataMember(Name = "ak_insulin")]
        [AnmerkungenWoerterbucheintrag("wbInsulinAntikoerper")]
        [Woerterbucheintrag("wbVerwandter", "wbIAA", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string immunologieIAA
        {
            get => _immunologieIAA;
            set => _immunologieIAA = value;
        }

        [DataMember(Name = "ak_zn8t")]
        [Woerterbucheintrag("wbVerwandter", "wbZinktransporter8Antikoerper", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string immunologieZnT8
        {
            get => _immunologieZnT8;
            set => _immunologieZnT8 = value;
        }

        [DataMember(Name = "medikament")]
        [ZeichenkettenKonvertierung]
        [Woerterbucheintrag("wbVerwandter", "wbMedikamente", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string medikamente
        {
            // Plain string; the `ZeichenkettenKonvertierung` attribute marks it for string
            // conversion handled outside this class.
            get => _medikamente;
            set => _medikamente = value;
        }

        #endregion vom Benutzer änderbare Eigenschaften

        public TerminListe lstTermine
        {
            // Must be assigned before `aktualisiereTerminliste` runs, because that method calls
            // `holeTermin` on it directly.
            get => _lstTermine;
            set
            {
                _lstTermine = value;
                HinweisEigenschaftGeaendert("lstTermine");
            }
        }

        /// <summary>
        /// Always reports the ambulant examination type, whatever the stored data.
        /// </summary>
        public Auflistungen.AuflistungenVerlauf.artUntersuchung art => Auflistungen.AuflistungenVerlauf.artUntersuchung.ambulant;

        #region Methoden

        /// <summary>
        /// Methode zur Berechnung des BMIs
        /// </summary>
        private void berechneBMI() => bmi = berechneBMI(gewicht);

        /// <summary>
        /// Passes the given weight and the current height to the base class calculation.
        /// </summary>
        private double berechneBMI(double gew) => berechneBMI(gew, groesse);

        #region Validierung

        /// <summary>
        /// Returns true in every case; the real checks happen in the property setters and in
        /// `validiereUntersuchungsdatumEingabe`.
        /// </summary>
        public bool validierung() => true;

        public bool validiereUntersuchungsdatumEingabe(DateTime? udatBisher, DateTime? udatNeu)
        {
            // An unchanged date, including both values null, is accepted without asking the user.
            if (udatBisher == udatNeu)
                return true;

            // A changed date needs a Yes in the stop dialog; any other answer rejects the change
            // before the date itself is checked.
            if (!MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungUntersuchungsdatumAendern"), SprachDateien.ladeZeichenKetten("wbUntersuchungsdatumAenderung"), MessageBoxButton.YesNo).Equals(MessageBoxResult.Yes))
                return false;

            // The new date is then checked against the appointment list and `strktStammdaten`.
            if (!validiereUntersuchungsdatum(udatNeu, lstTermine, strktStammdaten, true))
                return false;

            return true;
        }

        #endregion Validierung

        public void aktualisiereTerminliste(DateTime? datumAlt, DateTime? datumNeu)
        {
            // Finds the appointment stored under the old date and moves it to the new one; if none
            // matches, nothing changes.
            Termin termin = lstTermine.holeTermin(Umrechner.datetimeNullableToDatetime(datumAlt));
            if (termin != null)
                termin.untersuchungsDatum = Umrechner.datetimeNullableToDatetime(datumNeu);
        }

        /// <summary>
        /// Methode um die Default-Daten für den aktuell gewählten Termin setzen
        /// </summary>
        public void aktualisiereVerlaufVerwandter()
        {
            // With no examination date the unit definitions are set for `DateTime.MinValue`.
            setzeEinheitendefinition(untersuchungsdatum);
        }

        #endregion Methoden

        #region Termin
        /// <summary>
        /// Methode zur Holen eines einzelnen Termins. Ist ausreichend für einen aktuellen Termin
        /// </summary>
        /// <param name="verwNr"></param>
        /// <param name="datum"></param>
        /// <returns>Ein Verlaufsklasse</returns>
        public static VerwandteVerlauf holeTermin(int verwNr, DateTime datum, Signatur signatur)
        {
            string prozedurVfp = "datenzugriff";
            // Loads at most one record for this relative and date, filtered to appointments of the
            // relative type.
            VerwandteVerlauf termin = new DatenbehaelterDBF<VerwandterVerlaufListe, VerwandteVerlauf>
            {
                vfpFunktion = prozedurVfp,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = verwNr,
                termin = datum,
                datenFilter = TerminArt.holeSpeicherwert(Auflistungen.AuflistungenVerlauf.artUntersuchung.verwandte),
                bezeichnungID = "verw_nr"
            }.ladeDatensatz();
            // If no record exists, a new one is built from the arguments and marked as not yet in
            // the database, so the caller can tell a new record from a loaded one.
            if (termin == null)
            {
                termin = new VerwandteVerlauf()
                {
                    verwandtenNummer = verwNr,
                    untersuchungsdatum = datum,
                    signatur = signatur,
                    datenInDatenbank = false
                };
            }
            else
                termin.datenInDatenbank = true;
            // `datumOriginal` keeps the requested date; `speichereVerlauf` uses it as the key even
            // after `untersuchungsdatum` has been edited.
            termin.datumOriginal = datum;

            // Set only after all fields have been filled, both for loaded and for new records.
            termin.validierungErlaubt = true;

            return termin;
        }
        /// <summary>
        /// Methode zur holen der Termine eines Patienten als Liste für den Zeitstrahl
        /// </summary>
        /// <param name="verwNr"></param>
        /// <returns></returns>
        public static VerwandterVerlaufListe ladeAlleTermineZeitstrahl(int verwNr)
        {
            // The timeline view loads through the "ladeTermine" procedure from the default
            // directory.
            return ladeAlleTermine(verwNr, string.Empty, "ladeTermine");
        }

        /// <summary>
        /// Methode zur holen der Termine eines Patienten als Liste
        /// </summary>
        /// <param name="verwNr"></param>
        /// <returns></returns>
        public static VerwandterVerlaufListe ladeAlleTermine(int verwNr)
        {
            // Uses the default procedure and an empty directory path.
            return ladeAlleTermine(verwNr, string.Empty);
        }

        /// <summary>
        /// Methode zur holen der Termine eines Patienten als Liste
        /// </summary>
        /// <param name="verwNr"></param>
        /// <param name="pfadMitDaten"></param>
        /// <returns></returns>
        public static VerwandterVerlaufListe ladeAlleTermine(int verwNr, string pfadMitDaten, string prozedurVfp = "datenzugriff")
        {
            VerwandterVerlaufListe termine = new VerwandterVerlaufListe();
            // The empty list created above is replaced by the loaded result, which may be null.
            termine = new DatenbehaelterDBF<VerwandterVerlaufListe, VerwandteVerlauf>
            {
                vfpFunktion = prozedurVfp,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                patient = verwNr,
                verzeichnis = pfadMitDaten,
                tabelle = _bezeichnungTabelle,
                bezeichnungID = "verw_nr"
            }.ladeListe();
            // A null result is returned as null; each loaded entry gets its current date as
            // `datumOriginal`, so a record without a date gets `DateTime.MinValue`.
            if (termine != null)
            {
                foreach (VerwandteVerlauf termin in termine)
                {
                    termin.datumOriginal = termin.untersuchungsdatum;
                }
            }
            return termine;
        }
        public static void speichereVerlauf(VerwandteVerlauf verlauf)
        {
            // Saves a single record wrapped in a one-element list, keyed by relative number and
            // `datumOriginal`, so a record whose date was changed is still written under the date
            // it was loaded with.
            new DatenbehaelterDBF<VerwandterVerlaufListe, VerwandteVerlauf>
            {
                vfpFunktion = "speicheredatensatz",
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                tabelle = _bezeichnungTabelle,
                patient = verlauf.verwandtenNummer,
                termin = verlauf.datumOriginal,
                bezeichnungID = "verw_nr"
            }.speichereDatensatz(new VerwandterVerlaufListe() { verlauf });
        }
        /// <summary>
        /// Read once from the language files when the class is first used and shared by all load
        /// and save calls.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblVerwandteVerlauf");

        #endregion Termin
    }

    #endregion VerwandteVerlauf
}
