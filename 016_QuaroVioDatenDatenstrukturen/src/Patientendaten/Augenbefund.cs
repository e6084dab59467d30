/*
 * Holds one patient's eye examination record, with paired right and left fields for grade,
 * microaneurysm counts, cataract, visual acuity, diagnosis and treatment. Each option or date
 * value has a typed property for the program and a string or int twin that is serialized; the twin
 * converts through Umrechner or the option class's holeOption and writes through the typed setter.
 * Most typed setters raise HinweisEigenschaftGeaendert, and both diagnosis setters also run
 * setzeDatumErblindung, which clears the blindness date unless one eye is recorded as blind.
 * setzeStandardwerte fills defaults through the same setters, and the static methods pass loading
 * and saving to DatenbehaelterUntersuchungsdaten, typed with AugenbefundListe.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Augenbefund;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

// ReSharper disable once CheckNamespace
// ReSharper disable StringLiteralTypo
// ReSharper disable InconsistentNaming
// ReSharper disable UseStringInterpolation
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The data contract uses an empty namespace, and the list type named in KlassenListeAttribute
    /// is the one paired with this class in every static load and save call below.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListeAttribute(typeof(AugenbefundListe))]
    [DatenVonPatientAttribute()]
    [VektorAttribute("vktAuge")]
    [WoerterbucheintragAttribute("wbAugenbefundeDetail")]
    public class Augenbefund : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Loaded once from the language files when the type is initialised and shared by all
        /// instances; bezeichnungTabelle returns it.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblAugenbefundeDetail");
        public static string ProzedurDatenLaden = "datenzugriff";

        #region Eigenschaften des Datenfelds

        /// <summary>
        /// Kept as a constant so the data member name of the examination date can be referred to
        /// outside this class.
        /// </summary>
        public const string DATUMSBEZZEITSTRAHL = "aug_dat";

        /// <summary>
        /// Serialized text form of augenuntersuchungDatum: the getter formats the typed value and
        /// the setter parses text and assigns it through the typed setter, so change notification
        /// also fires on deserialization.
        /// </summary>
        [DataMember(Name = DATUMSBEZZEITSTRAHL)]
        [Woerterbucheintrag("wbAugenuntersuchungDatum")]
        public string augenuntersuchungDatumSrl
        {
            get => Umrechner.holeDatum(augenuntersuchungDatum);
            set => augenuntersuchungDatum = Umrechner.setzeDatum(value);
        }

        /// <summary>
        /// Null until set by the user, by setzeWeiteresUntersuchungsdatum, or by
        /// setzeStandardwerte, which falls back to untersuchungsdatum.
        /// </summary>
        private DateTime? _augenuntersuchungDatum;
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAugenuntersuchungDatum")]
        public DateTime? augenuntersuchungDatum
        {
            get => _augenuntersuchungDatum;
            set
            {
                _augenuntersuchungDatum = value;
                HinweisEigenschaftGeaendert();
            }
        }


        /// <summary>
        /// Text form of the blindness date, converted the same way as the examination date.
        /// </summary>
        [DataMember(Name = "blind_dat")]
        [Woerterbucheintrag("wbErblindungDatum")]
        public string datumErblindungSrl
        {
            get => Umrechner.holeDatum(datumErblindung);
            set => datumErblindung = Umrechner.setzeDatum(value);
        }

        /// <summary>
        /// Can be set back to null by setzeDatumErblindung whenever a diagnosis changes and neither
        /// eye counts as blind.
        /// </summary>
        private DateTime? _datumErblindung;
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbErblindungDatum")]
        public DateTime? datumErblindung
        {
            get => _datumErblindung;
            set
            {
                _datumErblindung = value;
                HinweisEigenschaftGeaendert();
            }
        }


        /// <summary>
        /// Grades are kept as raw strings with no conversion or option lookup.
        /// </summary>
        [DataMember(Name = "aug_grad_r")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFundusphotoGrad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public string augenGradRechts { get; set; }

        [DataMember(Name = "aug_grad_l")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFundusphotoGrad", AuflistungenAllgemein.rechtsLinks.links)]
        public string augenGradLinks { get; set; }

        /// <summary>
        /// Plain counts with no conversion; an unset count reads as 0.
        /// </summary>
        [DataMember(Name = "aug_mi30_r")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMicroaneurysmen30Grad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int augenMicro30Rechts { get; set; }

        [DataMember(Name = "aug_mi30_l")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMicroaneurysmen30Grad", AuflistungenAllgemein.rechtsLinks.links)]
        public int augenMicro30Links { get; set; }

        [DataMember(Name = "aug_mi60_r")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMicroaneurysmen60Grad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int augenMicro60Rechts { get; set; }

        [DataMember(Name = "aug_mi60_l")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMicroaneurysmen60Grad", AuflistungenAllgemein.rechtsLinks.links)]
        public int augenMicro60Links { get; set; }


        /// <summary>
        /// Text form of the right cataract option; AuspraegungNichtPathologisch("n") is the string
        /// that SetzeKeinPathologischerBefund writes here, which the setter then turns into a
        /// JaNeinUnbekannt option through holeOption.
        /// </summary>
        [DataMember(Name = "katarakt_r")]
        [Woerterbucheintrag("wbKatarakt", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologisch("n")]
        public string kataraktRechtsSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(kataraktRechts);
            set => kataraktRechts = JaNeinUnbekannt.holeOption(value);
        }

        private JaNeinUnbekannt _kataraktRechts;
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKatarakt", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinUnbekannt kataraktRechts
        {
            get => _kataraktRechts;
            set
            {
                _kataraktRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }


        /// <summary>
        /// Left-eye counterpart of kataraktRechtsSrl with the same normal value "n".
        /// </summary>
        [DataMember(Name = "katarakt_l")]
        [Woerterbucheintrag("wbKatarakt", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologisch("n")]
        public string kataraktLinksSrl
        {
            get => AuswahlOption.holeAuswahlSpeicherWert(kataraktLinks);
            set => kataraktLinks = JaNeinUnbekannt.holeOption(value);
        }

        private JaNeinUnbekannt _kataraktLinks;
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbKatarakt", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinUnbekannt kataraktLinks
        {
            get => _kataraktLinks;
            set
            {
                _kataraktLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }


        /// <summary>
        /// Visual acuity is stored as a double with no conversion.
        /// </summary>
        [DataMember(Name = "visus_re")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSehschaerfe", AuflistungenAllgemein.rechtsLinks.rechts)]
        public double visusRechts { get; set; }

        [DataMember(Name = "visus_li")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSehschaerfe", AuflistungenAllgemein.rechtsLinks.links)]
        public double visusLinks { get; set; }


        /// <summary>
        /// Numeric form of the right diagnosis; the setter turns the int into text because
        /// holeOption takes a string, e.g. 2 becomes holeOption("2"), which is also the normal
        /// value used by SetzeKeinPathologischerBefund.
        /// </summary>
        [DataMember(Name = "aug_dia_r")]
        [Woerterbucheintrag("wbAugenuntersuchungErgebnis", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologisch("2")]
        public int augenuntersuchungRechtsSrl
        {
            get => AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(augenuntersuchungRechts);
            set => augenuntersuchungRechts = DiagnoseAugenuntersuchung.holeOption(value.ToString());
        }

        private DiagnoseAugenuntersuchung _augenuntersuchungRechts;
        /// <summary>
        /// WertLeer("0") marks 0 as the empty value of this option.
        /// </summary>
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbAugenuntersuchungErgebnis", AuflistungenAllgemein.rechtsLinks.rechts)]
        public DiagnoseAugenuntersuchung augenuntersuchungRechts
        {
            get => _augenuntersuchungRechts;
            set
            {
                _augenuntersuchungRechts = value;
                // The new right value is stored before the blindness check, which reads the left
                // eye from its field, so both eyes are judged together; notification follows the
                // possible clearing of the date.
                setzeDatumErblindung(value, augenuntersuchungLinks);
                HinweisEigenschaftGeaendert();
            }
        }


        [DataMember(Name = "aug_dia_l")]
        [Woerterbucheintrag("wbAugenuntersuchungErgebnis", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologisch("2")]
        public int augenuntersuchungLinksSrl
        {
            get => AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(augenuntersuchungLinks);
            // Same int-to-text conversion as the right-eye diagnosis.
            set => augenuntersuchungLinks = DiagnoseAugenuntersuchung.holeOption(value.ToString());
        }

        private DiagnoseAugenuntersuchung _augenuntersuchungLinks;
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbAugenuntersuchungErgebnis", AuflistungenAllgemein.rechtsLinks.links)]
        public DiagnoseAugenuntersuchung augenuntersuchungLinks
        {
            get => _augenuntersuchungLinks;
            set
            {
                _augenuntersuchungLinks = value;
                // Mirrors the right-eye setter, passing the stored right value together with the
                // new left value.
                setzeDatumErblindung(augenuntersuchungRechts, value);
                HinweisEigenschaftGeaendert();
            }
        }


        [DataMember(Name = "aug_beh_re")]
        [Woerterbucheintrag("wbRetinopathiebehandlung", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int augenBehandlungRechtsSrl
        {
            get => AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(augenBehandlungRechts);
            // Converts the stored int to text for Augenbehandlung.holeOption, as the diagnosis
            // fields do.
            set => augenBehandlungRechts = Augenbehandlung.holeOption(value.ToString());
        }

        private Augenbehandlung _augenBehandlungRechts;
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbRetinopathiebehandlung", AuflistungenAllgemein.rechtsLinks.rechts)]
        public Augenbehandlung augenBehandlungRechts
        {
            get => _augenBehandlungRechts;
            // Unlike the other typed option properties, this setter only stores the value and
            // raises no change notification.
            set => _augenBehandlungRechts = value;
        }


        [DataMember(Name = "aug_beh_li")]
        [Woerterbucheintrag("wbRetinopathiebehandlung", AuflistungenAllgemein.rechtsLinks.links)]
        public int augenBehandlungLinksSrl
        {
            get => AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(augenBehandlungLinks);
            set => augenBehandlungLinks = Augenbehandlung.holeOption(value.ToString());
        }

        private Augenbehandlung _augenBehandlungLinks;
        [VomBenutzerAenderbar]
        [WertLeer("0")]
        [Woerterbucheintrag("wbRetinopathiebehandlung", AuflistungenAllgemein.rechtsLinks.links)]
        public Augenbehandlung augenBehandlungLinks
        {
            get => _augenBehandlungLinks;
            // Stores the value only, like the right-eye treatment.
            set => _augenBehandlungLinks = value;
        }


        #endregion Eigenschaften des Datenfelds

        // Readonly-Variablen
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging => false;

        [KopierenNichtErlaubt]
        public override string xmlAlias => BEZEICHNUNGXMLALIAS;

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle => _bezeichnungTabelle;

        /// <summary>
        /// Parameterless constructor; patient number and dates remain unset until assigned or
        /// deserialized.
        /// </summary>
        public Augenbefund()
        {
        }

        /// <summary>
        /// The specific eye examination date stays null here; setzeStandardwerte later copies
        /// untersuchungsdatum into it if it is still empty.
        /// </summary>
        public Augenbefund(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
        }

        #region Für den Export

        /// <summary>
        /// Funktion für den Word-Export.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public FeldDefinition arztbriefAugenuntersuchung(string parameter)
        {
            // The output is built only from the parameter by DiagnoseAugenuntersuchung and does
            // not read this record's fields.
            return new FeldDefinition { wert = DiagnoseAugenuntersuchung.holeAusgabeRechtsLinksKurz(parameter) };
        }

        #endregion

        /// <summary>
        /// Löscht das Erblindungsdatum, wenn bei der Augenuntersuchung für keines der beiden Augen Blindheit festgestellt wurde.
        /// </summary>
        /// <param name="wertRechts"></param>
        /// <param name="wertLinks"></param>
        private void setzeDatumErblindung(DiagnoseAugenuntersuchung wertRechts, DiagnoseAugenuntersuchung wertLinks)
        {
            // While the base class disallows validation, the blindness date is left as it is,
            // whatever the diagnoses are.
            if (!validierungErlaubt)
                return;

            // Für den Fall, dass das Auge nicht als erblindet vermerkt wurde, wird schon mal grundsätzlich das Datum gelöscht.
            // Ansonsten kommt es bei einer Patientin zu Problemen. Diese hatte auf beiden Augen nacheinander eine Aderhautobstruktion.
            // Das Datum wurde auf beiden Augen gelöscht. Zuletzt wurde keine weitere Augenuntersuchung durchgeführt.
            // Somit blieb das Datum trotzdem eingetragen, obwohl der Untersuchungsdatensatz mit leeren Werten gespeichert wurde.
            if (!(DiagnoseAugenuntersuchung.istWertBlindheit(wertRechts) || DiagnoseAugenuntersuchung.istWertBlindheit(wertLinks)))
                datumErblindung = null;
        }

        /// <summary>
        /// Füllt die Eigenschaften des Untersuchungsdatensatzes mit Werten, die keine pathologischen Merkmale aufweisen.
        /// Hierzu wird das Attribut AuspraegungNichtPathologisch der Eigenschaften ausgewertet.
        /// </summary>
        public void SetzeKeinPathologischerBefund()
        {
            // Alle relevanten Eigenschaften ermitteln
            var alleEigenschaften = GetType().GetProperties()
                                             .Where(eig => Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute)));
            // Among the properties declared here, the two cataract strings and the two diagnosis
            // ints carry the attribute; the typed twins change with them through the serialized
            // setters.
            foreach (var eig in alleEigenschaften)
            {
                // Aktuellen Wert holen
                var attrib = (AuspraegungNichtPathologischAttribute)
                    Attribute.GetCustomAttribute(eig, typeof(AuspraegungNichtPathologischAttribute));
                // The normal value is always stored as text in the attribute and converted below
                // to fit the property type.
                var wert = attrib.bezeichnungAuspraegung;
                // Und den normalen Wert setzen
                if (eig.PropertyType == typeof(int))
                {
                    // For int properties the text is parsed, e.g. "2" becomes 2; if parsing gives
                    // null, the property keeps its current value.
                    var numWert = Umrechner.StringToIntNullable(wert);
                    if (numWert != null)
                        eig.SetValue(this, numWert.Value);
                }
                else
                {
                    // Every non-int property receives the attribute text unchanged, so the
                    // attribute is meant for string properties here.
                    eig.SetValue(this, wert);
                }
            }
        }

        /// <summary>
        /// Each option is replaced by its class's default helper, which receives the current value,
        /// and is written through the typed setter so notification and, for diagnoses, the
        /// blindness check run.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            kataraktLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(kataraktLinks);
            kataraktRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(kataraktRechts);
            augenuntersuchungLinks = DiagnoseAugenuntersuchung.setzeStandardwertNichtDurchgefuehrt(augenuntersuchungLinks);
            augenuntersuchungRechts = DiagnoseAugenuntersuchung.setzeStandardwertNichtDurchgefuehrt(augenuntersuchungRechts);
            augenBehandlungLinks = Augenbehandlung.setzeStandardwertNichtEingetragen(augenBehandlungLinks);
            augenBehandlungRechts = Augenbehandlung.setzeStandardwertNichtEingetragen(augenBehandlungRechts);

            // Runs the blindness check once more with both final diagnosis values after both have
            // been defaulted.
            setzeDatumErblindung(augenuntersuchungRechts, augenuntersuchungLinks);
            // An empty eye examination date falls back to the general examination date of the
            // record.
            if (augenuntersuchungDatum == null)
                augenuntersuchungDatum = untersuchungsdatum;
        }

        public override DateTime holeUntersuchungsdatum()
        {
            // The eye examination date, not untersuchungsdatum, is reported as this record's
            // examination date; the null case is handled by Umrechner.
            return Umrechner.datetimeNullableToDatetime(augenuntersuchungDatum);
        }

        /// <summary>
        /// Zusätzliches Untersuchungsdatum aktualisieren.
        /// </summary>
        /// <param name="datum">Zusätzliches Untersuchungsdatum (null möglich)</param>
        public override void setzeWeiteresUntersuchungsdatum(DateTime? datum)
        {
            // Goes through the typed setter, so null is accepted and change notification fires.
            augenuntersuchungDatum = datum;
        }

        /// <summary>
        /// Funktion, um zu prüfen, ob eine bestimmte Eigenschaft befüllt wurde
        /// </summary>
        /// <param name="tmpBasisEingabe">tmp-Datensatz, in dem die Eigenschaft untersucht werden soll</param>
        /// <param name="eigenschaft">zu untersuchende Eigenschaft</param>
        /// <returns></returns>
        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, PropertyInfo eigenschaft)
        {
            // The nullable examination date gets its own check when the compared record is also an
            // Augenbefund; every other case uses the base rule.
            if (tmpBasisEingabe is Augenbefund tmpAugenbefund && eigenschaft.Name == "augenuntersuchungDatum")
                return pruefeObNullableDatumBefuellt(tmpAugenbefund.augenuntersuchungDatum);

            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

        /// <summary>
        /// Einen bestimmten Augenbefund-Datensatz aus der Datenbank holen.
        /// </summary>
        /// <param name="stamm">Stammdatensatz des Patienten, zu dem der zu ladende Augenbefund gehört</param>
        /// <param name="datum">Datum, für das der Augenbefund geladen werden soll</param>
        /// <param name="signatur">Signatur des Augenbefundes</param>
        /// <returns></returns>
        public static Augenbefund ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // The generic arguments tell the shared data holder which list and record type to load
            // into.
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<AugenbefundListe, Augenbefund>(stamm, datum, signatur);
        }

        /// <summary>
        /// Prüft, ob ein Augenbefund-Datensatz bestimmten Datum und mit Patientennummer schon vorhanden ist.
        /// </summary>
        /// <param name="patNum">Patientennummer des zu prüfenden Patienten</param>
        /// <param name="datum">Datum des zu prüfenden Augenbefunds</param>
        /// <returns></returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<AugenbefundListe, Augenbefund>(patNum, datum);
        }

        /// <summary>
        /// Holt alle Augenbefund-Datensätze aus der Datenbank.
        /// </summary>
        /// <param name="patNum">Patientennummer des zu ladenden Patienten</param>
        public static TerminListe ladeDaten(int patNum)
        {
            // The static handler on Termin is assigned before the load so it is in place when the
            // appointments are built; as a static field it stays set for later users until other
            // code replaces it.
            Termin._handlerTerminUntermaske = Termin.setzeAugenbefund;

            // The key "uebernahmeAugenbefund" is passed unchanged to the shared loader.
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<AugenbefundListe, Augenbefund>(patNum, "uebernahmeAugenbefund");
        }

        /// <summary>
        /// Speichert einen bestimmten Augenbefund-Datensatz in die Datenbank.
        /// </summary>
        /// <param name="datensatz">zu speichernder Augenbefund-Datensatz</param>
        public static void speichereDatensatz(Augenbefund datensatz)
        {
            // Saving goes entirely through the shared data holder with the same list and record
            // types as loading.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<AugenbefundListe, Augenbefund>(datensatz);
        }

        /// <summary>
        /// Ändert nachträglich das Untersuchungsdatum eines Datensatzes
        /// </summary>
        public static void aendereUntersuchungsdatum(Augenbefund datensatz)
        {
            // Changes the date of an existing record through the shared data holder rather than by
            // a fresh save.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<AugenbefundListe, Augenbefund>(datensatz);
        }
    }
}
