/*
 * Stores one patient's answers to a two-part questionnaire, a youth form and a parent form, as a
 * record that the shared DatenbehaelterUntersuchungsdaten routines can load and save. Most answers
 * appear twice. A typed option property is what the user edits, and its setter raises
 * HinweisEigenschaftGeaendert. A string twin with a short DataMember key converts to and from the
 * stored value through holeAuswahlSpeicherWert and holeOption, and it always writes through the
 * typed setter. A few setters keep answers consistent, and each form's collection date derives an
 * unstored version flag by comparing it with a fixed cutoff day.
 */
using QuaroVio.Allgemein.AttributKlassen;
using System;
using System.Reflection;
using QuaroVio.Allgemein.Funktionen;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using System.Runtime.Serialization;
using Auflistungen = QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse beschreibt die Untersuchungsdaten des KickCovid-Fragebogens
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(Listen.KickCovidListe))]
    [Woerterbucheintrag("wbKickCovidUeberschrift")]
    public class KickCovid : BasisUntersuchungsdatenPatient
    {
        // Jugendlichenbogen
        DateTime? _erhebungsdatumJugendliche;
        /// <summary>
        /// Youth school-situation answer. Its setter also controls
        /// _jugendbogenAnzahlPraesenzunterricht, so the two fields must be kept together when
        /// either is changed.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheSchulsituation _jugendbogenSchulsituation;
        /// <summary>
        /// Count of classroom days, kept as a plain int. It is stored directly, with no option
        /// conversion. It is forced to 0 whenever the school situation is not a classroom one.
        /// </summary>
        int _jugendbogenAnzahlPraesenzunterricht;
        /// <summary>
        /// Home-schooling answer. It is replaced with the empty option from holeOptionLeer whenever
        /// _jugendbogenHomeSchoolingNichtZutreffend is set to true.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenHomeSchooling;
        /// <summary>
        /// Not-applicable flag paired with _jugendbogenHomeSchooling. Setting it to true blanks
        /// that option, but setting it to false restores nothing.
        /// </summary>
        bool _jugendbogenHomeSchoolingNichtZutreffend;
        /// <summary>
        /// Most rating answers on both forms use the shared KickCovidAllgemein option set. Each
        /// field holds the chosen option object, not its stored text.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenInfizierung;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenGesundheitsrisiko;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenGesundheitsrisikoAndere;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStress;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenEinsamkeit;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStatusFamilie;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStatusSchule;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStatusFreunde;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStatusFreizeit;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _jugendbogenStatusErkrankung;
        /// <summary>
        /// The five media-time answers use the KickCovidJugendlicheZeit option set instead of the
        /// general scale. Their Srl twins therefore parse with that type's holeOption.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit _jugendbogenFernsehen;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit _jugendbogenSpielkonsole;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit _jugendbogenInternet;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit _jugendbogenMusik;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit _jugendbogenHandy;

        // Elternbogen
        DateTime? _erhebungsdatumEltern;
        /// <summary>
        /// Each parent-form life-area answer is followed by a NichtZutreffend bool. The bool
        /// follows the same one-way reset rule as the youth home-schooling flag.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusBetreuung;
        bool _elternbogenStatusBetreuungNichtZutreffend;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusErkrankung;
        bool _elternbogenStatusErkrankungNichtZutreffend;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusBeruf;
        bool _elternbogenStatusBerufNichtZutreffend;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusFinanzen;
        bool _elternbogenStatusFinanzenNichtZutreffend;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusPartnerschaft;
        bool _elternbogenStatusPartnerschaftNichtZutreffend;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenGefahr;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenAngst;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStress;
        /// <summary>
        /// The five WHO5 answers share the CopingWellbeingFive option set. Their stored values come
        /// from that type, not from KickCovidAllgemein.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive _elternbogenWHO5Frage1;
        AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive _elternbogenWHO5Frage2;
        AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive _elternbogenWHO5Frage3;
        AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive _elternbogenWHO5Frage4;
        AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive _elternbogenWHO5Frage5;
        /// <summary>
        /// The number of consultations is held as a KickCovidSprechstunde option, not as an
        /// integer.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidSprechstunde _elternbogenSprechstundeAnzahl;
        /// <summary>
        /// Yes/no answer on missed appointments. The integer count in the next field is separate,
        /// and no setter enforces a link between the two.
        /// </summary>
        AuswahlOptionen.Klassen.JaNein _elternbogenSprechstundeAusfallTermine;
        int _elternbogenSprechstundeAusfallTermineAnzahl;
        /// <summary>
        /// The five cancellation booleans are independent checkboxes. Any combination may be true
        /// at the same time, and none of their setters touches another field.
        /// </summary>
        bool _elternbogenSprechstundeAbsageSelbst;
        bool _elternbogenSprechstundeAbsagePraxis;
        bool _elternbogenSprechstundeAbsageSelbstAnsteckung;
        bool _elternbogenSprechstundeAbsageSelbstAufwand;
        bool _elternbogenSprechstundeAbsageSelbstSonstiges;
        /// <summary>
        /// Free-text reason that goes with the "other" cancellation checkbox. It is kept as
        /// entered, with no option conversion.
        /// </summary>
        string _elternbogenSprechstundeAbsageSelbstGrund;
        AuswahlOptionen.Klassen.JaNein _elternbogenSprechstundeAlternative;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenSprechstundeAlternativeBefinden;
        /// <summary>
        /// The three missed-offer answers share the KickCovidAusfallAngebote option set.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote _elternbogenSprechstundeAusfallPhysiotherapie;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote _elternbogenSprechstundeAusfallErgotherapie;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote _elternbogenSprechstundeAusfallPsychotherapie;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenSprechstundeZufriedenheit;
        string _elternbogenAngebotFehlend;
        /// <summary>
        /// Who filled in the parent form, held as a KickCovidElternteil option. The free-text field
        /// after it is a separate value.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidElternteil _elternbogenElternteil;
        /// <summary>
        /// Backing field for the property elternbogenBetreuungsperson. The field name and the
        /// property name differ, so search for both when renaming.
        /// </summary>
        string _elternbogenElternteilBetreuungsperson;
        /// <summary>
        /// The parent's view of the child mirrors the youth-form questions in separate fields. Both
        /// perspectives are kept side by side and are never copied into each other.
        /// </summary>
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenKindStress;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenKindEinsamkeit;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusKindFamilie;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusKindSchule;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusKindFreunde;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusKindFreizeit;
        AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein _elternbogenStatusKindErkrankung;

        // Jugendlichenbogen
        [DataMember(Name = "j_datum")]
        [Woerterbucheintrag("wbDatum", "wbKickCovidJugendbogen", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string erhebungsdatumJugendlicheSrl
        {
            // Serialized as "j_datum" text. Umrechner.holeDatum formats the nullable date for
            // storage.
            get { return Umrechner.holeDatum(erhebungsdatumJugendliche); }
            // Parsed text goes through the typed property rather than the field, so reading a
            // stored record also recomputes VersionAnzeigeJugendliche.
            set { erhebungsdatumJugendliche = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Editable date of the youth form. It drives VersionAnzeigeJugendliche, and
        /// holeErhebungsdatum prefers it over the parent date.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDatum", "wbKickCovidJugendbogen", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? erhebungsdatumJugendliche
        {
            get { return _erhebungsdatumJugendliche; }
            set
            {
                // The field is written before the notification, so listeners reading the property
                // see the new value.
                _erhebungsdatumJugendliche = value;
                // The notification name is a literal string. If the property is renamed without
                // changing this string, bindings stop updating.
                HinweisEigenschaftGeaendert("erhebungsdatumJugendliche");
                // Runs on every assignment, including null. For null, ErmittleVersionFragebogen
                // falls back to the current clock. This also raises a second notification, for
                // VersionAnzeigeJugendliche.
                VersionAnzeigeJugendliche = ErmittleVersionFragebogen(value);
            }
        }

        /// <summary>
        /// Parent-form twin of j_datum, stored under "e_datum" with the same text conversion.
        /// </summary>
        [DataMember(Name = "e_datum")]
        [Woerterbucheintrag("wbDatum", "wbKickCovidElternbogen", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string erhebungsdatumElternSrl
        {
            // Same formatting helper as the youth date, so both dates share one stored text
            // format.
            get { return Umrechner.holeDatum(erhebungsdatumEltern); }
            // Routing through erhebungsdatumEltern keeps VersionAnzeigeEltern in step when records
            // are read.
            set { erhebungsdatumEltern = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Editable date of the parent form. It sets VersionAnzeigeEltern independently, so the two
        /// forms in one record can end up with different versions.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDatum", "wbKickCovidElternbogen", Auflistungen.AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public DateTime? erhebungsdatumEltern
        {
            get { return _erhebungsdatumEltern; }
            set
            {
                // Stored before notifying, for the same reason as the youth date.
                _erhebungsdatumEltern = value;
                // This literal must match the property name exactly.
                HinweisEigenschaftGeaendert("erhebungsdatumEltern");
                // Only the parent version is recomputed here, and the youth version stays as it
                // was. For example, a parent date before the cutoff gives Initial even when the
                // youth date lies after it.
                VersionAnzeigeEltern = ErmittleVersionFragebogen(value);
            }
        }
        
        /// <summary>
        /// Stored under "j_schule". The DataMember name fixes the stored key, so renaming the C#
        /// property does not change saved data, though it does affect the notification strings.
        /// </summary>
        [DataMember(Name = "j_schule")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheSchulsituationFrage")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenSchulsituationSrl
        {
            // holeAuswahlSpeicherWert turns the selected option object into the text that is
            // saved.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenSchulsituation); }
            // Assigning the typed property means a loaded non-classroom status also zeroes the
            // classroom-day count through the setter below.
            set { jugendbogenSchulsituation = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheSchulsituation.holeOption(value); }
        }

        /// <summary>
        /// Editable school situation. Changing it can silently reset
        /// jugendbogenAnzahlPraesenzunterricht.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheSchulsituationFrage")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheSchulsituation jugendbogenSchulsituation
        {
            get { return _jugendbogenSchulsituation; }
            set
            {
                // The new option is stored before the IstPraesenzunterricht check, so the check
                // and listeners both see the same value.
                _jugendbogenSchulsituation = value;
                // This notification is raised before the day count is reset. Listeners therefore
                // see the school change first and then a separate change for the count.
                HinweisEigenschaftGeaendert("jugendbogenSchulsituation");

                // Falls kein Präsenzunterricht vorliegt, Anzahl der Tage auf 0 setzen
                if (!QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheSchulsituation.IstPraesenzunterricht(value)) jugendbogenAnzahlPraesenzunterricht = 0;
            }
        }

        /// <summary>
        /// Stored under "j_anzpru" as a plain int with no string twin. It has an empty annotation
        /// key and no VomBenutzerAenderbar marker.
        /// </summary>
        [DataMember(Name = "j_anzpru")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public int jugendbogenAnzahlPraesenzunterricht
        {
            get { return _jugendbogenAnzahlPraesenzunterricht; }
            // No range check is done here, so any int, including a negative one, is accepted.
            // Besides direct assignment, only the school-situation setter changes it, and only to
            // 0.
            set { _jugendbogenAnzahlPraesenzunterricht = value; HinweisEigenschaftGeaendert("jugendbogenAnzahlPraesenzunterricht"); }
        }

        /// <summary>
        /// Stored under "j_homesc". Parsing uses KickCovidAllgemein.holeOption.
        /// </summary>
        [DataMember(Name = "j_homesc")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenHomeSchoolingSrl
        {
            // Converts the home-schooling option to its storage text.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenHomeSchooling); }
            // Writes through the typed property, so the change notification also fires while
            // loading.
            set { jugendbogenHomeSchooling = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable home-schooling answer. The NichtZutreffend flag below can overwrite it with the
        /// empty option.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenHomeSchooling
        {
            get { return _jugendbogenHomeSchooling; }
            // Choosing an option here does not clear the not-applicable flag. If an option is set
            // after the flag, both can be set together.
            set { _jugendbogenHomeSchooling = value; HinweisEigenschaftGeaendert("jugendbogenHomeSchooling"); }
        }

        /// <summary>
        /// Stored under "j_home_x" as a plain bool. It shares the annotation key with the
        /// home-schooling question it belongs to.
        /// </summary>
        [DataMember(Name = "j_home_x")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "wbKickCovidNichtZutreffend")]
        public bool jugendbogenHomeSchoolingNichtZutreffend
        {
            get { return _jugendbogenHomeSchoolingNichtZutreffend; }
            set
            {
                // The flag is stored and announced before the option reset, so two notifications
                // fire in that order.
                _jugendbogenHomeSchoolingNichtZutreffend = value;
                // This string must match the property name for bindings to refresh.
                HinweisEigenschaftGeaendert("jugendbogenHomeSchoolingNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) jugendbogenHomeSchooling = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "j_infiz". The text is converted with KickCovidAllgemein.
        /// </summary>
        [DataMember(Name = "j_infiz")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenInfizierungSrl
        {
            // Turns the selected infection answer into storage text.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenInfizierung); }
            // Parses through holeOption and assigns the typed property, so the usual notification
            // fires.
            set { jugendbogenInfizierung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable infection answer. It has no dependent fields.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenInfizierung
        {
            get { return _jugendbogenInfizierung; }
            // Plain store plus notification, with no cross-field rules.
            set { _jugendbogenInfizierung = value; HinweisEigenschaftGeaendert("jugendbogenInfizierung"); }
        }

        /// <summary>
        /// Stored under "j_gessel". The annotation key is shared with the typed property below.
        /// </summary>
        [DataMember(Name = "j_gessel")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenGesundheitsrisikoSrl
        {
            // Storage text of the health-risk answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenGesundheitsrisiko); }
            // Parsed back with KickCovidAllgemein.holeOption.
            set { jugendbogenGesundheitsrisiko = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable health-risk answer for the young person.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenGesundheitsrisiko
        {
            get { return _jugendbogenGesundheitsrisiko; }
            // Plain store plus notification.
            set { _jugendbogenGesundheitsrisiko = value; HinweisEigenschaftGeaendert("jugendbogenGesundheitsrisiko"); }
        }

        /// <summary>
        /// Stored under "j_gesand". This is a separate question from jugendbogenGesundheitsrisiko,
        /// with its own annotation key.
        /// </summary>
        [DataMember(Name = "j_gesand")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenGesundheitsrisikoAndereSrl
        {
            // Storage text of the second health-risk answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenGesundheitsrisikoAndere); }
            // Parsed back through the typed property.
            set { jugendbogenGesundheitsrisikoAndere = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable answer for the second health-risk question.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenGesundheitsrisikoAndere
        {
            get { return _jugendbogenGesundheitsrisikoAndere; }
            // Plain store plus notification.
            set { _jugendbogenGesundheitsrisikoAndere = value; HinweisEigenschaftGeaendert("jugendbogenGesundheitsrisikoAndere"); }
        }

        /// <summary>
        /// Stored under "j_stress". It is the youth counterpart of elternbogenKindStress, but the
        /// two are never synchronized.
        /// </summary>
        [DataMember(Name = "j_stress")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStressSrl
        {
            // Storage text of the stress answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStress); }
            // Parsed back with KickCovidAllgemein.
            set { jugendbogenStress = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable stress rating from the young person.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStress
        {
            get { return _jugendbogenStress; }
            // Plain store plus notification.
            set { _jugendbogenStress = value; HinweisEigenschaftGeaendert("jugendbogenStress"); }
        }

        /// <summary>
        /// Stored under "j_einsam". It is the youth counterpart of elternbogenKindEinsamkeit.
        /// </summary>
        [DataMember(Name = "j_einsam")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageEinsamkeit")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenEinsamkeitSrl
        {
            // Storage text of the loneliness answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenEinsamkeit); }
            // Parsed back through the typed property.
            set { jugendbogenEinsamkeit = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable loneliness rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageEinsamkeit")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenEinsamkeit
        {
            get { return _jugendbogenEinsamkeit; }
            // Plain store plus notification.
            set { _jugendbogenEinsamkeit = value; HinweisEigenschaftGeaendert("jugendbogenEinsamkeit"); }
        }

        /// <summary>
        /// Stored under "j_st_fam". It is the first of five "how is it going" items, which differ
        /// only in key and annotation number.
        /// </summary>
        [DataMember(Name = "j_st_fam")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStatusFamilieSrl
        {
            // Storage text of the family item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStatusFamilie); }
            // Parsed back with KickCovidAllgemein.
            set { jugendbogenStatusFamilie = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable family-status rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStatusFamilie
        {
            get { return _jugendbogenStatusFamilie; }
            // Plain store plus notification.
            set { _jugendbogenStatusFamilie = value; HinweisEigenschaftGeaendert("jugendbogenStatusFamilie"); }
        }

        /// <summary>
        /// Stored under "j_st_sch", the second status item.
        /// </summary>
        [DataMember(Name = "j_st_sch")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStatusSchuleSrl
        {
            // Storage text of the school-status item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStatusSchule); }
            // Parsed back through the typed property.
            set { jugendbogenStatusSchule = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable school-status rating. It is separate from jugendbogenSchulsituation and has no
        /// effect on the classroom-day count.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStatusSchule
        {
            get { return _jugendbogenStatusSchule; }
            // Plain store plus notification.
            set { _jugendbogenStatusSchule = value; HinweisEigenschaftGeaendert("jugendbogenStatusSchule"); }
        }

        /// <summary>
        /// Stored under "j_st_fre", the third status item.
        /// </summary>
        [DataMember(Name = "j_st_fre")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStatusFreundeSrl
        {
            // Storage text of the friends item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStatusFreunde); }
            // Parsed back with KickCovidAllgemein.
            set { jugendbogenStatusFreunde = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable friends-status rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStatusFreunde
        {
            get { return _jugendbogenStatusFreunde; }
            // Plain store plus notification.
            set { _jugendbogenStatusFreunde = value; HinweisEigenschaftGeaendert("jugendbogenStatusFreunde"); }
        }

        /// <summary>
        /// Stored under "j_st_frz", the fourth status item.
        /// </summary>
        [DataMember(Name = "j_st_frz")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStatusFreizeitSrl
        {
            // Storage text of the leisure item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStatusFreizeit); }
            // Parsed back through the typed property.
            set { jugendbogenStatusFreizeit = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable leisure-status rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStatusFreizeit
        {
            get { return _jugendbogenStatusFreizeit; }
            // Plain store plus notification.
            set { _jugendbogenStatusFreizeit = value; HinweisEigenschaftGeaendert("jugendbogenStatusFreizeit"); }
        }

        /// <summary>
        /// Stored under "j_st_erk", the fifth status item.
        /// </summary>
        [DataMember(Name = "j_st_erk")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenStatusErkrankungSrl
        {
            // Storage text of the illness item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenStatusErkrankung); }
            // Parsed back with KickCovidAllgemein.
            set { jugendbogenStatusErkrankung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable illness-status rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein jugendbogenStatusErkrankung
        {
            get { return _jugendbogenStatusErkrankung; }
            // Plain store plus notification.
            set { _jugendbogenStatusErkrankung = value; HinweisEigenschaftGeaendert("jugendbogenStatusErkrankung"); }
        }

        /// <summary>
        /// Stored under "j_tv". This and the next four media items parse with
        /// KickCovidJugendlicheZeit, not the general scale.
        /// </summary>
        [DataMember(Name = "j_tv")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Fernsehen")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenFernsehenSrl
        {
            // Storage text of the television-time answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenFernsehen); }
            // Using the wrong option type's holeOption here would misread stored values, so keep
            // it matched to the field type.
            set { jugendbogenFernsehen = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit.holeOption(value); }
        }

        /// <summary>
        /// Editable television-time answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Fernsehen")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit jugendbogenFernsehen
        {
            get { return _jugendbogenFernsehen; }
            // Plain store plus notification.
            set { _jugendbogenFernsehen = value; HinweisEigenschaftGeaendert("jugendbogenFernsehen"); }
        }

        /// <summary>
        /// Stored under "j_spiel" with the KickCovidJugendlicheZeit conversion.
        /// </summary>
        [DataMember(Name = "j_spiel")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Spielkonsole")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenSpielkonsoleSrl
        {
            // Storage text of the console-time answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenSpielkonsole); }
            // Parsed back with KickCovidJugendlicheZeit.
            set { jugendbogenSpielkonsole = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit.holeOption(value); }
        }

        /// <summary>
        /// Editable console-time answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Spielkonsole")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit jugendbogenSpielkonsole
        {
            get { return _jugendbogenSpielkonsole; }
            // Plain store plus notification.
            set { _jugendbogenSpielkonsole = value; HinweisEigenschaftGeaendert("jugendbogenSpielkonsole"); }
        }

        /// <summary>
        /// Stored under "j_comput", although the property is named for internet time. The key, not
        /// the name, decides what is saved.
        /// </summary>
        [DataMember(Name = "j_comput")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Internet")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenInternetSrl
        {
            // Storage text of the internet-time answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenInternet); }
            // Parsed back with KickCovidJugendlicheZeit.
            set { jugendbogenInternet = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit.holeOption(value); }
        }

        /// <summary>
        /// Editable internet-time answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Internet")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit jugendbogenInternet
        {
            get { return _jugendbogenInternet; }
            // Plain store plus notification.
            set { _jugendbogenInternet = value; HinweisEigenschaftGeaendert("jugendbogenInternet"); }
        }

        /// <summary>
        /// Stored under "j_musik" with the time-scale conversion.
        /// </summary>
        [DataMember(Name = "j_musik")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Musik")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenMusikSrl
        {
            // Storage text of the music-time answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenMusik); }
            // Parsed back with KickCovidJugendlicheZeit.
            set { jugendbogenMusik = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit.holeOption(value); }
        }

        /// <summary>
        /// Editable music-time answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Musik")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit jugendbogenMusik
        {
            get { return _jugendbogenMusik; }
            // Plain store plus notification.
            set { _jugendbogenMusik = value; HinweisEigenschaftGeaendert("jugendbogenMusik"); }
        }

        /// <summary>
        /// Stored under "j_handy". It is the last youth-form answer.
        /// </summary>
        [DataMember(Name = "j_handy")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Handy")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public string jugendbogenHandySrl
        {
            // Storage text of the phone-time answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(jugendbogenHandy); }
            // Parsed back with KickCovidJugendlicheZeit.
            set { jugendbogenHandy = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit.holeOption(value); }
        }

        /// <summary>
        /// Editable phone-time answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheBlock2Handy")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v1_ab20231001, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidJugendlicheZeit jugendbogenHandy
        {
            get { return _jugendbogenHandy; }
            // Plain store plus notification.
            set { _jugendbogenHandy = value; HinweisEigenschaftGeaendert("jugendbogenHandy"); }
        }

        // Elternbogen
        [DataMember(Name = "e_st_bet")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusBetreuungSrl
        {
            // Storage text of the parent's care-situation rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusBetreuung); }
            // Parsed back through the typed property.
            set { elternbogenStatusBetreuung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable care rating. The flag below can blank it.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusBetreuung
        {
            get { return _elternbogenStatusBetreuung; }
            // Setting a rating here does not clear elternbogenStatusBetreuungNichtZutreffend.
            set { _elternbogenStatusBetreuung = value; HinweisEigenschaftGeaendert("elternbogenStatusBetreuung"); }
        }

        /// <summary>
        /// Stored under "e_st_btx". When loading, whichever of this flag and the rating is assigned
        /// last decides whether the rating survives.
        /// </summary>
        [DataMember(Name = "e_st_btx")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidNichtZutreffend")]
        public bool elternbogenStatusBetreuungNichtZutreffend
        {
            get { return _elternbogenStatusBetreuungNichtZutreffend; }
            set
            {
                // The flag is stored first, so the notification and the reset below see the new
                // state.
                _elternbogenStatusBetreuungNichtZutreffend = value;
                // The literal must match the property name exactly.
                HinweisEigenschaftGeaendert("elternbogenStatusBetreuungNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) elternbogenStatusBetreuung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "e_st_erk", the parent's illness-status rating.
        /// </summary>
        [DataMember(Name = "e_st_erk")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusErkrankungSrl
        {
            // Storage text of the illness rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusErkrankung); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusErkrankung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable illness rating. The flag below can blank it.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusErkrankung
        {
            get { return _elternbogenStatusErkrankung; }
            // Plain store plus notification. It does not clear the paired flag.
            set { _elternbogenStatusErkrankung = value; HinweisEigenschaftGeaendert("elternbogenStatusErkrankung"); }
        }

        /// <summary>
        /// Stored under "e_st_erx". Setting it to true empties elternbogenStatusErkrankung.
        /// </summary>
        [DataMember(Name = "e_st_erx")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidJugendlicheFrage2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidNichtZutreffend")]
        public bool elternbogenStatusErkrankungNichtZutreffend
        {
            get { return _elternbogenStatusErkrankungNichtZutreffend; }
            set
            {
                // Stored before the reset, so listeners see the flag change first.
                _elternbogenStatusErkrankungNichtZutreffend = value;
                // This string must track the property name.
                HinweisEigenschaftGeaendert("elternbogenStatusErkrankungNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) elternbogenStatusErkrankung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "e_st_ber", the parent's job-status rating.
        /// </summary>
        [DataMember(Name = "e_st_ber")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusBerufSrl
        {
            // Storage text of the job rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusBeruf); }
            // Parsed back through the typed property.
            set { elternbogenStatusBeruf = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable job rating, blanked by the flag below when that flag is true.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusBeruf
        {
            get { return _elternbogenStatusBeruf; }
            // Plain store plus notification.
            set { _elternbogenStatusBeruf = value; HinweisEigenschaftGeaendert("elternbogenStatusBeruf"); }
        }

        /// <summary>
        /// Stored under "e_st_bfx", the not-applicable flag for the job rating.
        /// </summary>
        [DataMember(Name = "e_st_bfx")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidNichtZutreffend")]
        public bool elternbogenStatusBerufNichtZutreffend
        {
            get { return _elternbogenStatusBerufNichtZutreffend; }
            set
            {
                // Stored before notifying and resetting.
                _elternbogenStatusBerufNichtZutreffend = value;
                // The literal must match the property name.
                HinweisEigenschaftGeaendert("elternbogenStatusBerufNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) elternbogenStatusBeruf = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "e_st_fin". The C# name elternbogenStatusFinanzenrSrl differs from its
        /// typed partner's name, but only the DataMember key matters for storage.
        /// </summary>
        [DataMember(Name = "e_st_fin")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusFinanzenrSrl
        {
            // Storage text of the finance rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusFinanzen); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusFinanzen = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable finance rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusFinanzen
        {
            get { return _elternbogenStatusFinanzen; }
            // Plain store plus notification.
            set { _elternbogenStatusFinanzen = value; HinweisEigenschaftGeaendert("elternbogenStatusFinanzen"); }
        }

        /// <summary>
        /// Stored under "e_st_fix". Setting it to true empties elternbogenStatusFinanzen.
        /// </summary>
        [DataMember(Name = "e_st_fix")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidNichtZutreffend")]
        public bool elternbogenStatusFinanzenNichtZutreffend
        {
            get { return _elternbogenStatusFinanzenNichtZutreffend; }
            set
            {
                // Stored before the dependent reset.
                _elternbogenStatusFinanzenNichtZutreffend = value;
                // This string must match the property name.
                HinweisEigenschaftGeaendert("elternbogenStatusFinanzenNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) elternbogenStatusFinanzen = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "e_st_par", the partnership rating.
        /// </summary>
        [DataMember(Name = "e_st_par")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusPartnerschaftSrl
        {
            // Storage text of the partnership rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusPartnerschaft); }
            // Parsed back through the typed property.
            set { elternbogenStatusPartnerschaft = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable partnership rating, blanked by the flag below when that flag is true.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusPartnerschaft
        {
            get { return _elternbogenStatusPartnerschaft; }
            // Plain store plus notification.
            set { _elternbogenStatusPartnerschaft = value; HinweisEigenschaftGeaendert("elternbogenStatusPartnerschaft"); }
        }

        /// <summary>
        /// Stored under "e_st_pax", the last of the five not-applicable flags.
        /// </summary>
        [DataMember(Name = "e_st_pax")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidNichtZutreffend")]
        public bool elternbogenStatusPartnerschaftNichtZutreffend
        {
            get { return _elternbogenStatusPartnerschaftNichtZutreffend; }
            set
            {
                // Stored before notifying and resetting.
                _elternbogenStatusPartnerschaftNichtZutreffend = value;
                // The literal must match the property name.
                HinweisEigenschaftGeaendert("elternbogenStatusPartnerschaftNichtZutreffend");

                // Falls nicht zutreffend, dann Option zurücksetzen
                if (value) elternbogenStatusPartnerschaft = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOptionLeer();
            }
        }

        /// <summary>
        /// Stored under "e_gefahr". It is reached through elternbogenGefahSrl, whose name differs
        /// from the field's.
        /// </summary>
        [DataMember(Name = "e_gefahr")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageGefahr")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenGefahSrl
        {
            // Storage text of the danger rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenGefahr); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenGefahr = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable danger rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageGefahr")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenGefahr
        {
            get { return _elternbogenGefahr; }
            // Plain store plus notification.
            set { _elternbogenGefahr = value; HinweisEigenschaftGeaendert("elternbogenGefahr"); }
        }

        /// <summary>
        /// Stored under "e_angst".
        /// </summary>
        [DataMember(Name = "e_angst")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageAngst")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenAngstSrl
        {
            // Storage text of the anxiety rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenAngst); }
            // Parsed back through the typed property.
            set { elternbogenAngst = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable anxiety rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageAngst")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenAngst
        {
            get { return _elternbogenAngst; }
            // Plain store plus notification.
            set { _elternbogenAngst = value; HinweisEigenschaftGeaendert("elternbogenAngst"); }
        }

        /// <summary>
        /// Stored under "e_stress". It is the parent's own stress, separate from
        /// elternbogenKindStress.
        /// </summary>
        [DataMember(Name = "e_stress")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStressSrl
        {
            // Storage text of the parent stress rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStress); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStress = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable parent stress rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStress
        {
            get { return _elternbogenStress; }
            // Plain store plus notification.
            set { _elternbogenStress = value; HinweisEigenschaftGeaendert("elternbogenStress"); }
        }

        /// <summary>
        /// Stored under "e_who5_1". All five WHO5 items parse with CopingWellbeingFive and have an
        /// empty annotation key.
        /// </summary>
        [DataMember(Name = "e_who5_1")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenWHO5Frage1Srl
        {
            // Storage text of WHO5 item 1.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenWHO5Frage1); }
            // Parsed with CopingWellbeingFive. Using the general scale's holeOption here would not
            // match the field type.
            set { elternbogenWHO5Frage1 = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive.holeOption(value); }
        }

        /// <summary>
        /// Editable WHO5 item 1.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive elternbogenWHO5Frage1
        {
            get { return _elternbogenWHO5Frage1; }
            // Plain store plus notification.
            set { _elternbogenWHO5Frage1 = value; HinweisEigenschaftGeaendert("elternbogenWHO5Frage1"); }
        }

        /// <summary>
        /// Stored under "e_who5_2".
        /// </summary>
        [DataMember(Name = "e_who5_2")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenWHO5Frage2Srl
        {
            // Storage text of WHO5 item 2.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenWHO5Frage2); }
            // Parsed with CopingWellbeingFive.
            set { elternbogenWHO5Frage2 = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive.holeOption(value); }
        }

        /// <summary>
        /// Editable WHO5 item 2.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive elternbogenWHO5Frage2
        {
            get { return _elternbogenWHO5Frage2; }
            // Plain store plus notification.
            set { _elternbogenWHO5Frage2 = value; HinweisEigenschaftGeaendert("elternbogenWHO5Frage2"); }
        }

        /// <summary>
        /// Stored under "e_who5_3".
        /// </summary>
        [DataMember(Name = "e_who5_3")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenWHO5Frage3Srl
        {
            // Storage text of WHO5 item 3.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenWHO5Frage3); }
            // Parsed with CopingWellbeingFive.
            set { elternbogenWHO5Frage3 = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive.holeOption(value); }
        }

        /// <summary>
        /// Editable WHO5 item 3.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive elternbogenWHO5Frage3
        {
            get { return _elternbogenWHO5Frage3; }
            // Plain store plus notification.
            set { _elternbogenWHO5Frage3 = value; HinweisEigenschaftGeaendert("elternbogenWHO5Frage3"); }
        }

        /// <summary>
        /// Stored under "e_who5_4".
        /// </summary>
        [DataMember(Name = "e_who5_4")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenWHO5Frage4Srl
        {
            // Storage text of WHO5 item 4.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenWHO5Frage4); }
            // Parsed with CopingWellbeingFive.
            set { elternbogenWHO5Frage4 = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive.holeOption(value); }
        }

        /// <summary>
        /// Editable WHO5 item 4.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive elternbogenWHO5Frage4
        {
            get { return _elternbogenWHO5Frage4; }
            // Plain store plus notification.
            set { _elternbogenWHO5Frage4 = value; HinweisEigenschaftGeaendert("elternbogenWHO5Frage4"); }
        }

        /// <summary>
        /// Stored under "e_who5_5".
        /// </summary>
        [DataMember(Name = "e_who5_5")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenWHO5Frage5Srl
        {
            // Storage text of WHO5 item 5.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenWHO5Frage5); }
            // Parsed with CopingWellbeingFive.
            set { elternbogenWHO5Frage5 = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive.holeOption(value); }
        }

        /// <summary>
        /// Editable WHO5 item 5.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.CopingWellbeingFive elternbogenWHO5Frage5
        {
            get { return _elternbogenWHO5Frage5; }
            // Plain store plus notification.
            set { _elternbogenWHO5Frage5 = value; HinweisEigenschaftGeaendert("elternbogenWHO5Frage5"); }
        }

        /// <summary>
        /// Stored under "e_sp_anz". The consultation count is stored as an option value from
        /// KickCovidSprechstunde.
        /// </summary>
        [DataMember(Name = "e_sp_anz")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenSprechstundeAnzahlSrl
        {
            // Storage text of the consultation-count option.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAnzahl); }
            // Parsed back with KickCovidSprechstunde.
            set { elternbogenSprechstundeAnzahl = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidSprechstunde.holeOption(value); }
        }

        /// <summary>
        /// Editable consultation-count option.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidSprechstunde elternbogenSprechstundeAnzahl
        {
            get { return _elternbogenSprechstundeAnzahl; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAnzahl = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAnzahl"); }
        }

        /// <summary>
        /// Stored under "e_sp_aus" as a JaNein value.
        /// </summary>
        [DataMember(Name = "e_sp_aus")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenSprechstundeAusfallTermineSrl
        {
            // Storage text of the missed-appointment yes/no answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAusfallTermine); }
            // Parsed back with JaNein.holeOption.
            set { elternbogenSprechstundeAusfallTermine = QuaroVio.Daten.AuswahlOptionen.Klassen.JaNein.holeOption(value); }
        }

        /// <summary>
        /// Editable yes/no on missed appointments. Changing it does not reset the count below.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.JaNein elternbogenSprechstundeAusfallTermine
        {
            get { return _elternbogenSprechstundeAusfallTermine; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAusfallTermine = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAusfallTermine"); }
        }

        /// <summary>
        /// Stored under "e_spausn" as a plain int. No rule ties it to the yes/no answer, and no
        /// range check applies.
        /// </summary>
        [DataMember(Name = "e_spausn")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public int elternbogenSprechstundeAusfallTermineAnzahl
        {
            get { return _elternbogenSprechstundeAusfallTermineAnzahl; }
            // Any int is accepted, and a "no" answer does not clear it.
            set { _elternbogenSprechstundeAusfallTermineAnzahl = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAusfallTermineAnzahl"); }
        }

        /// <summary>
        /// Stored under "e_sp_abs". It has its own Woerterbucheintrag label but shares its
        /// annotation key with the practice checkbox below.
        /// </summary>
        [DataMember(Name = "e_sp_abs")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsageSelbst")]
        public bool elternbogenSprechstundeAbsageSelbst
        {
            get { return _elternbogenSprechstundeAbsageSelbst; }
            // Plain store plus notification. It does not affect the reason checkboxes.
            set { _elternbogenSprechstundeAbsageSelbst = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsageSelbst"); }
        }

        /// <summary>
        /// Stored under "e_sp_abp".
        /// </summary>
        [DataMember(Name = "e_sp_abp")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsagePraxis")]
        public bool elternbogenSprechstundeAbsagePraxis
        {
            get { return _elternbogenSprechstundeAbsagePraxis; }
            // Plain store plus notification. It can be true alongside the self-cancellation box.
            set { _elternbogenSprechstundeAbsagePraxis = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsagePraxis"); }
        }

        /// <summary>
        /// Stored under "e_spabs1", the first of three reason checkboxes sharing one annotation
        /// key.
        /// </summary>
        [DataMember(Name = "e_spabs1")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsageGrund1")]
        public bool elternbogenSprechstundeAbsageSelbstAnsteckung
        {
            get { return _elternbogenSprechstundeAbsageSelbstAnsteckung; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAbsageSelbstAnsteckung = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsageSelbstAnsteckung"); }
        }

        /// <summary>
        /// Stored under "e_spabs2".
        /// </summary>
        [DataMember(Name = "e_spabs2")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsageGrund2")]
        public bool elternbogenSprechstundeAbsageSelbstAufwand
        {
            get { return _elternbogenSprechstundeAbsageSelbstAufwand; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAbsageSelbstAufwand = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsageSelbstAufwand"); }
        }

        /// <summary>
        /// Stored under "e_spabs3". It shares its label key with the free-text reason below.
        /// </summary>
        [DataMember(Name = "e_spabs3")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsageGrund3")]
        public bool elternbogenSprechstundeAbsageSelbstSonstiges
        {
            get { return _elternbogenSprechstundeAbsageSelbstSonstiges; }
            // Plain store plus notification. Unchecking it leaves the free-text reason intact.
            set { _elternbogenSprechstundeAbsageSelbstSonstiges = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsageSelbstSonstiges"); }
        }

        /// <summary>
        /// Stored under "e_spabsg". As a plain string, it carries both DataMember and
        /// VomBenutzerAenderbar on one property, with no Srl twin.
        /// </summary>
        [DataMember(Name = "e_spabsg")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternTerminabsageGrund3")]
        [ZeichenkettenKonvertierung]
        public string elternbogenSprechstundeAbsageSelbstGrund
        {
            get { return _elternbogenSprechstundeAbsageSelbstGrund; }
            // Stored as given, with no option conversion.
            set { _elternbogenSprechstundeAbsageSelbstGrund = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAbsageSelbstGrund"); }
        }

        /// <summary>
        /// Stored under "e_sp_alt" as a JaNein value.
        /// </summary>
        [DataMember(Name = "e_sp_alt")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde6")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenSprechstundeAlternativeSrl
        {
            // Storage text of the alternative-offer yes/no answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAlternative); }
            // Parsed back with JaNein.holeOption.
            set { elternbogenSprechstundeAlternative = QuaroVio.Daten.AuswahlOptionen.Klassen.JaNein.holeOption(value); }
        }

        /// <summary>
        /// Editable yes/no on alternative offers.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde6")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.JaNein elternbogenSprechstundeAlternative
        {
            get { return _elternbogenSprechstundeAlternative; }
            // Plain store plus notification. Changing it does not clear the follow-up rating
            // below.
            set { _elternbogenSprechstundeAlternative = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAlternative"); }
        }

        /// <summary>
        /// Stored under "e_spaltz", the wellbeing rating for alternative offers.
        /// </summary>
        [DataMember(Name = "e_spaltz")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde7")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenSprechstundeAlternativeBefindenSrl
        {
            // Storage text of that rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAlternativeBefinden); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenSprechstundeAlternativeBefinden = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable wellbeing rating for alternative offers.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde7")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenSprechstundeAlternativeBefinden
        {
            get { return _elternbogenSprechstundeAlternativeBefinden; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAlternativeBefinden = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAlternativeBefinden"); }
        }

        /// <summary>
        /// Stored under "e_ausfph". Its Woerterbucheintrag label key and its property name refer to
        /// different things, and only the key decides stored data.
        /// </summary>
        [DataMember(Name = "e_ausfph")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngeboteEInzelschulung")]
        public string elternbogenSprechstundeAusfallPhysiotherapieSrl
        {
            // Storage text of the first missed-offer answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAusfallPhysiotherapie); }
            // Parsed back with KickCovidAusfallAngebote.
            set { elternbogenSprechstundeAusfallPhysiotherapie = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote.holeOption(value); }
        }

        /// <summary>
        /// Editable first missed-offer answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngeboteEInzelschulung")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote elternbogenSprechstundeAusfallPhysiotherapie
        {
            get { return _elternbogenSprechstundeAusfallPhysiotherapie; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAusfallPhysiotherapie = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAusfallPhysiotherapie"); }
        }

        /// <summary>
        /// Stored under "e_ausfer". The same caution about the label key applies.
        /// </summary>
        [DataMember(Name = "e_ausfer")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngeboteGruppenschulung")]
        public string elternbogenSprechstundeAusfallErgotherapieSrl
        {
            // Storage text of the second missed-offer answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAusfallErgotherapie); }
            // Parsed back with KickCovidAusfallAngebote.
            set { elternbogenSprechstundeAusfallErgotherapie = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote.holeOption(value); }
        }

        /// <summary>
        /// Editable second missed-offer answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngeboteGruppenschulung")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote elternbogenSprechstundeAusfallErgotherapie
        {
            get { return _elternbogenSprechstundeAusfallErgotherapie; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAusfallErgotherapie = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAusfallErgotherapie"); }
        }

        /// <summary>
        /// Stored under "e_ausfps".
        /// </summary>
        [DataMember(Name = "e_ausfps")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngebotePsychologie")]
        public string elternbogenSprechstundeAusfallPsychotherapieSrl
        {
            // Storage text of the third missed-offer answer.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeAusfallPsychotherapie); }
            // Parsed back with KickCovidAusfallAngebote.
            set { elternbogenSprechstundeAusfallPsychotherapie = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote.holeOption(value); }
        }

        /// <summary>
        /// Editable third missed-offer answer.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde8")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "wbKickCovidElternKindAusfallAngebotePsychologie")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAusfallAngebote elternbogenSprechstundeAusfallPsychotherapie
        {
            get { return _elternbogenSprechstundeAusfallPsychotherapie; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeAusfallPsychotherapie = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeAusfallPsychotherapie"); }
        }

        /// <summary>
        /// Stored under "e_spzufr", the satisfaction rating.
        /// </summary>
        [DataMember(Name = "e_spzufr")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde9")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenSprechstundeZufriedenheitSrl
        {
            // Storage text of the satisfaction rating.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenSprechstundeZufriedenheit); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenSprechstundeZufriedenheit = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable satisfaction rating.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde9")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenSprechstundeZufriedenheit
        {
            get { return _elternbogenSprechstundeZufriedenheit; }
            // Plain store plus notification.
            set { _elternbogenSprechstundeZufriedenheit = value; HinweisEigenschaftGeaendert("elternbogenSprechstundeZufriedenheit"); }
        }

        /// <summary>
        /// Stored under "e_spange" as free text. Unlike elternbogenSprechstundeAbsageSelbstGrund,
        /// it carries no VomBenutzerAenderbar marker.
        /// </summary>
        [DataMember(Name = "e_spange")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageSprechstunde10")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        [ZeichenkettenKonvertierung]
        public string elternbogenAngebotFehlend
        {
            get { return _elternbogenAngebotFehlend; }
            // Stored as given and announced under its own property name.
            set { _elternbogenAngebotFehlend = value; HinweisEigenschaftGeaendert("elternbogenAngebotFehlend"); }
        }

        /// <summary>
        /// Stored under "e_wer" as a KickCovidElternteil value.
        /// </summary>
        [DataMember(Name = "e_wer")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenElternteilSrl
        {
            // Storage text of who answered.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenElternteil); }
            // Parsed back with KickCovidElternteil.holeOption.
            set { elternbogenElternteil = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidElternteil.holeOption(value); }
        }

        /// <summary>
        /// Editable choice of who answered. It does not clear the free-text person field.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidElternteil elternbogenElternteil
        {
            get { return _elternbogenElternteil; }
            // Plain store plus notification.
            set { _elternbogenElternteil = value; HinweisEigenschaftGeaendert("elternbogenElternteil"); }
        }

        /// <summary>
        /// Stored under "e_wer_sb". The property is named elternbogenBetreuungsperson, while its
        /// field keeps a longer name.
        /// </summary>
        [DataMember(Name = "e_wer_sb")]
        [AnmerkungenWoerterbucheintrag("")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        [ZeichenkettenKonvertierung]
        public string elternbogenBetreuungsperson
        {
            get { return _elternbogenElternteilBetreuungsperson; }
            // The notification uses the property name, not the field name, which is what bindings
            // need.
            set { _elternbogenElternteilBetreuungsperson = value; HinweisEigenschaftGeaendert("elternbogenBetreuungsperson"); }
        }

        /// <summary>
        /// Stored under "ek_stres". The "ek_" prefix groups the parent's answers about the child.
        /// </summary>
        [DataMember(Name = "ek_stres")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenKindStressSrl
        {
            // Storage text of the parent-rated child stress.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenKindStress); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenKindStress = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child stress as seen by the parent. It is independent of jugendbogenStress.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageStress")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenKindStress
        {
            get { return _elternbogenKindStress; }
            // Plain store plus notification.
            set { _elternbogenKindStress = value; HinweisEigenschaftGeaendert("elternbogenKindStress"); }
        }

        /// <summary>
        /// Stored under "ek_einsa".
        /// </summary>
        [DataMember(Name = "ek_einsa")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageEinsamkeit")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenKindEinsamkeitSrl
        {
            // Storage text of the parent-rated child loneliness.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenKindEinsamkeit); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenKindEinsamkeit = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child loneliness as seen by the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageEinsamkeit")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenKindEinsamkeit
        {
            get { return _elternbogenKindEinsamkeit; }
            // Plain store plus notification.
            set { _elternbogenKindEinsamkeit = value; HinweisEigenschaftGeaendert("elternbogenKindEinsamkeit"); }
        }

        /// <summary>
        /// Stored under "ek_st_fa", the first of five parent-side child status items mirroring the
        /// youth items.
        /// </summary>
        [DataMember(Name = "ek_st_fa")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusKindFamilieSrl
        {
            // Storage text of the child family item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusKindFamilie); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusKindFamilie = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child family rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs1")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusKindFamilie
        {
            get { return _elternbogenStatusKindFamilie; }
            // Plain store plus notification.
            set { _elternbogenStatusKindFamilie = value; HinweisEigenschaftGeaendert("elternbogenStatusKindFamilie"); }
        }

        /// <summary>
        /// Stored under "ek_st_sc".
        /// </summary>
        [DataMember(Name = "ek_st_sc")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusKindSchuleSrl
        {
            // Storage text of the child school item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusKindSchule); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusKindSchule = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child school rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs2")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusKindSchule
        {
            get { return _elternbogenStatusKindSchule; }
            // Plain store plus notification.
            set { _elternbogenStatusKindSchule = value; HinweisEigenschaftGeaendert("elternbogenStatusKindSchule"); }
        }

        /// <summary>
        /// Stored under "ek_st_fr".
        /// </summary>
        [DataMember(Name = "ek_st_fr")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusKindFreundeSrl
        {
            // Storage text of the child friends item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusKindFreunde); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusKindFreunde = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child friends rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs3")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusKindFreunde
        {
            get { return _elternbogenStatusKindFreunde; }
            // Plain store plus notification.
            set { _elternbogenStatusKindFreunde = value; HinweisEigenschaftGeaendert("elternbogenStatusKindFreunde"); }
        }

        /// <summary>
        /// Stored under "ek_st_fz".
        /// </summary>
        [DataMember(Name = "ek_st_fz")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusKindFreizeitSrl
        {
            // Storage text of the child leisure item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusKindFreizeit); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusKindFreizeit = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child leisure rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs4")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusKindFreizeit
        {
            get { return _elternbogenStatusKindFreizeit; }
            // Plain store plus notification.
            set { _elternbogenStatusKindFreizeit = value; HinweisEigenschaftGeaendert("elternbogenStatusKindFreizeit"); }
        }

        /// <summary>
        /// Stored under "ek_st_er". This is the last data member of the class.
        /// </summary>
        [DataMember(Name = "ek_st_er")]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public string elternbogenStatusKindErkrankungSrl
        {
            // Storage text of the child illness item.
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(elternbogenStatusKindErkrankung); }
            // Parsed back with KickCovidAllgemein.
            set { elternbogenStatusKindErkrankung = QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein.holeOption(value); }
        }

        /// <summary>
        /// Editable child illness rating from the parent.
        /// </summary>
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbKickCovidElternKindFrageWieLaeuftEs5")]
        [Woerterbucheintrag(Auflistungen.AuflistungenCoping.FragebogenKickCovid.v2_ab20241106, "")]
        public QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen.KickCovidAllgemein elternbogenStatusKindErkrankung
        {
            get { return _elternbogenStatusKindErkrankung; }
            // Plain store plus notification.
            set { _elternbogenStatusKindErkrankung = value; HinweisEigenschaftGeaendert("elternbogenStatusKindErkrankung"); }
        }

        /// <summary>
        /// This is the default version until a date is assigned. A record without any date keeps
        /// FollowUp.
        /// </summary>
        Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion _versionAnzeigeJugendliche = _standardWertFragebogenVersion;
        /// <summary>
        /// Youth-form version used for display. It has no DataMember, so it is never stored, and is
        /// recomputed each time erhebungsdatumJugendliche is assigned.
        /// </summary>
        public Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion VersionAnzeigeJugendliche
        {
            // Returns whatever was last derived or set directly.
            get { return _versionAnzeigeJugendliche; }
            // A direct assignment lasts only until the youth date is next assigned, because that
            // setter overwrites it.
            set { _versionAnzeigeJugendliche = value; HinweisEigenschaftGeaendert(nameof(VersionAnzeigeJugendliche)); }
        }

        /// <summary>
        /// Parent-form version. It starts at the same default as the youth version and is
        /// recomputed only from erhebungsdatumEltern.
        /// </summary>
        Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion _versionAnzeigeEltern = _standardWertFragebogenVersion;
        public Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion VersionAnzeigeEltern
        {
            // Returns the last derived or directly set value.
            get { return _versionAnzeigeEltern; }
            // This is overwritten the next time the parent date is assigned.
            set { _versionAnzeigeEltern = value; HinweisEigenschaftGeaendert(nameof(VersionAnzeigeEltern)); }
        }

        /// <summary>
        /// Override marked KopierenNichtErlaubt, like the two overrides below.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            // Constant false, whatever the record contains.
            get { return false; }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            // Returns the inherited constant BEZEICHNUNGXMLALIAS, identical for every instance.
            get { return BEZEICHNUNGXMLALIAS; }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            // Returns the static text loaded once below, shared by all instances.
            get { return _bezeichnungTabelle; }
        }

        #region Variablen
        // Variablen
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblKickCovid");

        /// <summary>
        /// Public static and not readonly, so a reassignment affects every user of this class.
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";

        /// <summary>
        /// Standard Version des Fragebogens, falls kein Datum verfügbar ist
        /// </summary>
        private static Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion _standardWertFragebogenVersion = Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion.FollowUp;

        /// <summary>
        /// Stichtag des FollowUps für die Anpassung der Fragebögen
        /// </summary>
        private static DateTime _stichtagFollowUpVersion = new DateTime(2024, 11, 06);
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public KickCovid()
            : base() { }

        /// <summary>
        /// Konstruktor, der die Patientennummer und das Untersuchungsdatum setzt
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="untersdat">Untersuchungsdatum</param>
        public KickCovid(int patNum, DateTime untersdat)
        {
            // Sets inherited fields directly. The survey dates stay null until setzeStandardwerte
            // or a setter fills them.
            this.patnummer = patNum;
            // Only the examination date is taken here. The version flags keep their default until
            // a survey date is assigned.
            this.untersuchungsdatum = untersdat;
        }
        #endregion
        #region private Funktionen
        /// <summary>
        /// Funktion zur Erhebung des Datums des Jugendlichenfragebogens und des Elternbogens
        /// </summary>      
        private DateTime holeErhebungsdatum()
        {
            // Erhebungsdatum des Jugendlichen bevorzugt verwenden (da im Vordergrund)
            if (erhebungsdatumJugendliche.HasValue)
                if (erhebungsdatumJugendliche != null)
                    return Umrechner.datetimeNullableToDatetime(erhebungsdatumJugendliche);

            // Erhebungsdatum als Alternative vom Eltern Fragebogen wählen
            return Umrechner.datetimeNullableToDatetime(erhebungsdatumEltern);
        }

        /// <summary>
        /// Funktion zur Ermittlung der Version des Fragebogens auf Basis des Datums der Erhebung
        /// </summary>
        private Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion ErmittleVersionFragebogen(DateTime? datum)
        {
            // This starting value is replaced in both branches below, so it never reaches the
            // return unchanged.
            Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion version = _standardWertFragebogenVersion;

            //Falls Datum nicht vorhanden ist, dann das aktuelle Datum verwenden
            if (!datum.HasValue || datum == null)
                datum = DateTime.Now;

            // A date before the cutoff selects Initial and any later date selects
            // FollowUp. For example, 2024-11-05 gives Initial, while 2024-11-06 gives FollowUp, because
            // the comparison is strictly less-than. By this point datum always has a value, so the
            // nullable comparison never sees null.
            if (datum < _stichtagFollowUpVersion)
                version = Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion.Initial;
            else
                version = Auflistungen.AuflistungenCoping.FragebogenKickCovidVersion.FollowUp;

            // The result depends only on the date passed in, or on the clock when that date is
            // null.
            return version;
        }
        #endregion

        /// <summary>
        /// Setzt die Erhebungsdaten auf das Untersuchungsdatum, falls noch keine angegeben wurden
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // Fills only a missing youth date. Assigning through the property also recomputes
            // VersionAnzeigeJugendliche. For example, an examination date one day before the
            // cutoff gives Initial.
            if (!this.erhebungsdatumJugendliche.HasValue)
                this.erhebungsdatumJugendliche = this.untersuchungsdatum;

            // The same fill for the parent date. It is independent of the youth fill, so an
            // existing parent date is never replaced.
            if (!this.erhebungsdatumEltern.HasValue)
                this.erhebungsdatumEltern = this.untersuchungsdatum;

            // Untersuchungsdatum, soweit nicht vorhanden, nun auf das erstellte Erhebungsdatum setzen
            if (this.untersuchungsdatum == DateTime.MinValue)
            {
                // Trace: with untersuchungsdatum at MinValue, a missing youth date was just filled
                // with MinValue, while a parent date X stays as X. This line sets MinValue.
                this.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(this.erhebungsdatumJugendliche);               
                // This overwrites the line above, so in the trace the examination date ends as X.
                // The record always ends with the parent-form date here.
                this.untersuchungsdatum = Umrechner.datetimeNullableToDatetime(this.erhebungsdatumEltern);
            }
        }

        #region ganz normale Funktionen
        /// <summary>
        /// Funktion, um das Untersuchungsdatum zu erhalten
        /// </summary>
        /// <returns>DateTime: Untersuchungsdatum</returns>
        public override DateTime holeUntersuchungsdatum()
        {
            // Derived from the survey dates rather than the stored field. A youth date, when
            // present, wins over the parent date.
            return this.holeErhebungsdatum();
        }

        /// <summary>
        /// Funktion zum Setzen des Erhebungsdatums bei der Erstellung von Folgebögen 
        /// </summary>
        /// <param name="datum">Vorhandenes Datum (als nullable)</param>
        public override void setzeWeiteresUntersuchungsdatum(DateTime? datum)
        {
            // Both dates receive the same value, so both version flags are recomputed. For a null
            // value, each falls back to the current clock.
            this.erhebungsdatumJugendliche = datum;
            // Assigned after the youth date, so the parent notifications fire last.
            this.erhebungsdatumEltern = datum;
        }

        /// <summary>
        /// Prüft, ob Eigenschaften als befüllt angesehen werden.
        /// </summary>
        /// <param name="tmpBasisEingabe">Objekt mit den Eingabewert</param>
        /// <param name="eigenschaft">Zu prüfende Eigenschaft</param>
        /// <returns>bool: Eigenschaft mit Eingabe versehen</returns>
        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, PropertyInfo eigenschaft)
        {
            // The "as" cast yields null for any other type, and control then falls through to the
            // base check.
            KickCovid tmpEingabe = tmpBasisEingabe as KickCovid;
            if (tmpEingabe != null)
            {
                // Only the two survey dates are judged here, by string name, using
                // pruefeObNullableDatumBefuellt. Renaming either property requires changing these
                // literals.
                if (eigenschaft.Name == "erhebungsdatumJugendliche") return pruefeObNullableDatumBefuellt(tmpEingabe.erhebungsdatumJugendliche);
                else if (eigenschaft.Name == "erhebungsdatumEltern") return pruefeObNullableDatumBefuellt(tmpEingabe.erhebungsdatumEltern);
            }

            // Every other property, and any non-KickCovid input, uses the base rule.
            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }
        #endregion

        #region Funktionen aus der DatenbehaelterUntersuchungsdaten
        /// <summary>
        /// Funktion, um ein KickCovid anhand von Patientennummer und Untersuchungsdatum zu laden
        /// </summary>
        /// <param name="stamm">Stammdaten des gewünschten Patienten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Signatur des Einträgers</param>
        /// <returns>KickCovid: Datensatz der Gewünschten Untersuchung</returns>
        public static KickCovid ladeDatensatz(Stamm stamm, DateTime datum, QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur)
        {
            // The generic arguments pair KickCovidListe with KickCovid, the same list type named
            // in the KlassenListe attribute on the class.
            return QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<Listen.KickCovidListe, KickCovid>(stamm, datum, signatur);
        }

        /// <summary>
        /// Funktion, um festzustellen, ob ein Datensatz vorhanden ist
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <returns>bool: Untersuchung vorhanden</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Existence check for a patient number and date, delegated with the same type pair.
            return QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<Listen.KickCovidListe, KickCovid>(patNum, datum);
        }

        /// <summary>
        /// Funktion, um ein neu erstelltes oder verändertes KickCovid abzuspeichern
        /// </summary>
        /// <param name="datensatz">Zu speichernder Datensatz</param>
        public static void speichereDatensatz(KickCovid datensatz)
        {
            // Saving is delegated entirely. No defaults are applied at this point in this method.
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.speichereDatensatz<Listen.KickCovidListe, KickCovid>(datensatz);
        }

        /// <summary>
        /// Funktion zum Ändern des Untersuchungsdatums
        /// </summary>
        /// <param name="datensatz">Zu verändernder Datensatz</param>
        public static void aendereUntersuchungsdatum(KickCovid datensatz)
        {
            // Changing the examination date is delegated with the same KickCovidListe and
            // KickCovid pairing.
            QuaroVio.Daten.Datenzugriff.DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<Listen.KickCovidListe, KickCovid>(datensatz);
        }
        #endregion
    }
}
