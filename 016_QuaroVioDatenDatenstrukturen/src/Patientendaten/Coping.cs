/*
 * Holds one dated record of four patient questionnaires (WHO-5, GAD-7, PHQ-9 with one extra item,
 * and PAID) and keeps their totals and a traffic-light rating in step with the answers. Each item
 * exists twice: a string Srl property that is serialized, and a typed option property. Setting
 * either one ends in the typed setter, which raises a change notice and calls setzeGesamtscore for
 * its questionnaire. The helper methods find items and totals by reflection over the
 * ArtFragebogen, WertBerechnet and AusschlussBerechnung attributes, so those attributes, not the
 * property names, decide what counts as an item or a total. setzeGesamtscore writes the totals
 * under the _berechnungLaeuft flag and then reruns setzeAmpelfarbeCOACH, whose colour assignment
 * reloads the display texts. A total typed by hand is checked by pruefeSetzenGesamtscore instead,
 * which may warn, ask the user or clear the items, and setzeStandardwerte completes the dates and
 * any missing total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Patientenfrageboegen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen.Coping;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.BasisInterfaces;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenzugriff;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenCoping;
using QuaroVio.Allgemein.AttributKlassen.Behandlung;
using System.Globalization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// The DataContract and DataMember names fix the keys under which a record is stored. Renaming
    /// a C# property keeps existing data readable, but changing a Name value means stored data
    /// under the old key is no longer read into that member.
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(CopingListe))]
    [Vektor("vktCoping")]
    [Woerterbucheintrag("wbPatientReportedOutcomes")]
    public class Coping : BasisUntersuchungsdatenPatient, IAmpelCOACH
    {
        #region "Variablen + Eigenschaften"

        /// <summary>
        /// Used as the DataMember name of copingDatumSrl, so the questionnaire date is stored and
        /// read under this key.
        /// </summary>
        public const string DATUMSBEZZEITSTRAHL = "cop_dat";

        /// <summary>
        /// Formula texts shown through formel for each colour. They restate in words the conditions
        /// tested in setzeAmpelfarbeCOACH; changing a threshold there does not change these
        /// strings, so both have to be edited together to stay consistent.
        /// </summary>
        private const string FORMELAMPELGRUEN = "PHQ-9 < 7 und GAD-7 < 7 und PHQ-9 Item-9 = 0";
        private const string FORMELAMPELGELB = "(PHQ-9 ≥ 7 und PHQ-9 < 20 oder GAD-7 ≥ 7 und GAD-7 < 15 oder PHQ-9 Item-9 = 1)\r\nund (PHQ-9 Item-9 < 2 und PHQ-9 < 20 und GAD-7 < 15)";
        private const string FORMELAMPELROT = "PHQ-9 >= 20 oder GAD-7 >= 15 oder PHQ-9 Item-9 >= 2";
        /// <summary>
        /// True only while setzeGesamtscore writes computed totals back through their setters.
        /// pruefeSetzenGesamtscore then accepts the value at once, so the automatic write skips the
        /// maximum check, the second summation and any question to the user.
        /// </summary>
        private bool _berechnungLaeuft = false;

        #region "Eigenschaften"

        #region "COACH"

        /// <summary>
        /// Current rating, assigned through ampelfarben so that the texts and the formula follow
        /// every change of colour.
        /// </summary>
        private AuflistungenAllgemein.Ampelfarben _ampelfarben;

        /// <summary>
        /// Display values that go with the rating. None of these fields has a DataMember, so they
        /// are not stored with the record and are rebuilt by the ampelfarben setter and by
        /// setzeAmpelfarbeCOACH.
        /// </summary>
        private string _hinweistext;
        private string _definition;
        private string _hinweistextLang;
        /// <summary>
        /// Text copies of the GAD-7 total, the PHQ-9 total and the PHQ-9 item 9 value as used for
        /// the rating; they are emptied on each rating run and filled again only when both
        /// questionnaires are complete.
        /// </summary>
        private string _wertGAD7;
        private string _wertPHQ9;
        private string _wertSuizidalitaet;

        private string _formel;

        /// <summary>
        /// Assigning a colour reloads definition, hinweistext, hinweistextLang and formel from the
        /// language files, so after each assignment these four match the colour. The change notice
        /// for ampelfarben is raised before the texts change, so a listener reading the texts
        /// inside that notice still sees the previous ones.
        /// </summary>
        public AuflistungenAllgemein.Ampelfarben ampelfarben
        {
            get
            {
                return _ampelfarben;
            }
            set
            {
                _ampelfarben = value;
                HinweisEigenschaftGeaendert("ampelfarben");
                switch (value)
                {
                    // keine (no colour) still shows an interpretation text. The other texts and the
                    // formula stay empty.
                    case AuflistungenAllgemein.Ampelfarben.keine:
                        definition = string.Empty;
                        hinweistext = SprachDateien.ladeZeichenKetten("wbCOACHAmpelAusInterpretation");
                        hinweistextLang = string.Empty;
                        formel = string.Empty;
                        break;
                    case AuflistungenAllgemein.Ampelfarben.rot:
                        definition = SprachDateien.ladeZeichenKetten("wbCOACHAmpelRotDefinition");
                        hinweistext = SprachDateien.ladeZeichenKetten("wbCOACHAmpelRotInterpretation");
                        hinweistextLang = SprachDateien.ladeZeichenKetten("wbCOACHAmpelRotInterpretationLang");
                        formel = FORMELAMPELROT;
                        break;
                    case AuflistungenAllgemein.Ampelfarben.gelb:
                        definition = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGelbDefinition");
                        hinweistext = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGelbInterpretation");
                        hinweistextLang = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGelbInterpretationLang");
                        // Only the yellow case looks at PHQ-9 item 9 again: a calculation value
                        // above 0 puts the suicidality text in front of the long text, separated
                        // by a line break. A value of 2 or more leads to red in
                        // setzeAmpelfarbeCOACH, and the red case adds no such prefix.
                        if (CopingBasis.holeWertBerechnung(phq9Frage9) > 0)
                        {
                            hinweistextLang = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGelbInterpretationLangSuizidalitaet") + "\r\n" + hinweistextLang;
                        }
                        formel = FORMELAMPELGELB;
                        break;
                    case AuflistungenAllgemein.Ampelfarben.gruen:
                        definition = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGruenDefinition");
                        hinweistext = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGruenInterpretation");
                        hinweistextLang = SprachDateien.ladeZeichenKetten("wbCOACHAmpelGruenInterpretationLang");
                        formel = FORMELAMPELGRUEN;
                        break;
                    // Reached only by enum values not handled above; all four texts, including the
                    // interpretation text, are cleared.
                    default:
                        definition = string.Empty;
                        hinweistext = string.Empty;
                        hinweistextLang = string.Empty;
                        formel = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// Each of the following display properties stores its value and raises a change notice
        /// under its own name; none of them calls back into the score or rating logic.
        /// </summary>
        public string hinweistext
        {
            get { return _hinweistext; }
            set
            {
                _hinweistext = value;
                HinweisEigenschaftGeaendert("hinweistext");
            }
        }

        public string definition
        {
            get { return _definition; }
            set
            {
                _definition = value;
                HinweisEigenschaftGeaendert("definition");
            }
        }

        public string hinweistextLang
        {
            get { return _hinweistextLang; }
            set
            {
                _hinweistextLang = value;
                HinweisEigenschaftGeaendert("hinweistextLang");
            }
        }

        public string wertGAD7
        {
            get { return _wertGAD7; }
            set
            {
                _wertGAD7 = value;
                HinweisEigenschaftGeaendert("wertGAD7");
            }
        }

        public string wertPHQ9
        {
            get { return _wertPHQ9; }
            set
            {
                _wertPHQ9 = value;
                HinweisEigenschaftGeaendert("wertPHQ9");
            }
        }

        public string wertSuizidalitaet
        {
            get { return _wertSuizidalitaet; }
            set
            {
                _wertSuizidalitaet = value;
                HinweisEigenschaftGeaendert("wertSuizidalitaet");
            }
        }

        public string formel
        {
            get { return _formel; }
            set
            {
                _formel = value;
                HinweisEigenschaftGeaendert("formel");
            }
        }

        #endregion

        #region "PHQ-9"

        /// <summary>
        /// Serialized form of copingDatum. The getter formats through Umrechner.holeDatum and the
        /// setter parses through Umrechner.setzeDatum, so reading a stored record assigns
        /// copingDatum and raises its change notice.
        /// </summary>
        [DataMember(Name = DATUMSBEZZEITSTRAHL)]
        [Woerterbucheintrag("wbDatum")]
        public string copingDatumSrl
        {
            get { return Umrechner.holeDatum(copingDatum); }
            set { copingDatum = Umrechner.setzeDatum(value); }
        }

        /// <summary>
        /// Questionnaire date. holeUntersuchungsdatum reports it as the record's date,
        /// setzeWeiteresUntersuchungsdatum writes it, and setzeStandardwerte copies
        /// untersuchungsdatum into it while it is null.
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDatum")]
        public DateTime? copingDatum
        {
            get
            {
                return _copingDatum;
            }
            set
            {
                _copingDatum = value;
                HinweisEigenschaftGeaendert("copingDatum");
            }
        }
        private DateTime? _copingDatum;

        /// <summary>
        /// Text form of the first WHO-5 answer. The getter turns the option into its storage value
        /// and the setter maps text back through holeOption into the typed property, so loading a
        /// record also triggers setzeGesamtscore. Both this and the typed property carry
        /// ArtFragebogen; the filled checks read only string values and berechneGesamtscore reads
        /// only CopingBasis values, so each answer is counted once. Tagged Frage1, it receives
        /// lstWerte[0] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage1)]
        [DataMember(Name = "who5_1")]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage1)]
        public string wellbeingFiveFrage1Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(wellbeingFiveFrage1); } set { wellbeingFiveFrage1 = CopingWellbeingFive.holeOption(value); } }
        /// <summary>
        /// (who5_1) Einschätzung: Ich fühle mich froh und guter Laune.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage1)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage1)]
        public CopingWellbeingFive wellbeingFiveFrage1
        {
            get
            {
                return _wellbeingFiveFrage1;
            }
            // Every answer reruns the WHO-5 total and the rating, item by item, also while a
            // record is being read; setzeGesamtscore returns at once while validierungErlaubt is
            // false.
            set
            {
                _wellbeingFiveFrage1 = value;
                HinweisEigenschaftGeaendert("wellbeingFiveFrage1");
                setzeGesamtscore(Fragebogen.WellbeingFive);
            }
        }
        private CopingWellbeingFive _wellbeingFiveFrage1;

        /// <summary>
        /// Second WHO-5 answer; tagged Frage2, it receives lstWerte[1] when importiereDatenTablet
        /// is called for WHO-5.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage2)]
        [DataMember(Name = "who5_2")]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage2)]
        public string wellbeingFiveFrage2Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(wellbeingFiveFrage2); } set { wellbeingFiveFrage2 = CopingWellbeingFive.holeOption(value); } }

        /// <summary>
        /// (who5_2) Einschätzung: Ich fühle mich ruhig und entspannt.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage2)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage2)]
        public CopingWellbeingFive wellbeingFiveFrage2
        {
            get
            {
                return _wellbeingFiveFrage2;
            }
            // The notice for the answer is raised before setzeGesamtscore runs, so listeners see
            // the new answer before the total and the rating change.
            set
            {
                _wellbeingFiveFrage2 = value;
                HinweisEigenschaftGeaendert("wellbeingFiveFrage2");
                setzeGesamtscore(Fragebogen.WellbeingFive);
            }
        }
        private CopingWellbeingFive _wellbeingFiveFrage2;

        /// <summary>
        /// Third WHO-5 answer; tagged Frage3, it receives lstWerte[2] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage3)]
        [DataMember(Name = "who5_3")]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage3)]
        public string wellbeingFiveFrage3Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(wellbeingFiveFrage3); } set { wellbeingFiveFrage3 = CopingWellbeingFive.holeOption(value); } }

        /// <summary>
        /// (who5_3) Einschätzung: Ich fühle mich energisch.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage3)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage3)]
        public CopingWellbeingFive wellbeingFiveFrage3
        {
            get
            {
                return _wellbeingFiveFrage3;
            }
            set
            {
                _wellbeingFiveFrage3 = value;
                HinweisEigenschaftGeaendert("wellbeingFiveFrage3");
                setzeGesamtscore(Fragebogen.WellbeingFive);
            }
        }
        private CopingWellbeingFive _wellbeingFiveFrage3;

        /// <summary>
        /// Fourth WHO-5 answer; tagged Frage4, it receives lstWerte[3] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage4)]
        [DataMember(Name = "who5_4")]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage4)]
        public string wellbeingFiveFrage4Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(wellbeingFiveFrage4); } set { wellbeingFiveFrage4 = CopingWellbeingFive.holeOption(value); } }

        /// <summary>
        /// (who5_4) Einschätzung: Ich fühle mich ausgeruht und fit.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage4)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage4)]
        public CopingWellbeingFive wellbeingFiveFrage4
        {
            get
            {
                return _wellbeingFiveFrage4;
            }
            set
            {
                _wellbeingFiveFrage4 = value;
                HinweisEigenschaftGeaendert("wellbeingFiveFrage4");
                setzeGesamtscore(Fragebogen.WellbeingFive);
            }
        }
        private CopingWellbeingFive _wellbeingFiveFrage4;

        /// <summary>
        /// Fifth WHO-5 answer; tagged Frage5, it receives lstWerte[4] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage5)]
        [DataMember(Name = "who5_5")]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage5)]
        public string wellbeingFiveFrage5Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(wellbeingFiveFrage5); } set { wellbeingFiveFrage5 = CopingWellbeingFive.holeOption(value); } }

        /// <summary>
        /// (who5_5) Einschätzung: Ich habe mich im letzten Monat schon mit interessanten Themen beschäftigt.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive, Fragen.Frage5)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.WellbeingFive, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenWHO5.WHO5Frage5)]
        public CopingWellbeingFive wellbeingFiveFrage5
        {
            get
            {
                return _wellbeingFiveFrage5;
            }
            // Like the other WHO-5 answers, this one also reruns setzeAmpelfarbeCOACH through
            // setzeGesamtscore, although the WHO-5 total is not part of the rating.
            set
            {
                _wellbeingFiveFrage5 = value;
                HinweisEigenschaftGeaendert("wellbeingFiveFrage5");
                setzeGesamtscore(Fragebogen.WellbeingFive);
            }
        }
        private CopingWellbeingFive _wellbeingFiveFrage5;

        /// <summary>
        /// Computed WHO-5 total stored as text. Because it is marked VomBenutzerAenderbar, a value
        /// typed by hand goes through pruefeSetzenGesamtscore first; a rejected value leaves the
        /// previous total and raises no notice. setzeAmpelfarbeCOACH does not read this total.
        /// </summary>
        [ArtFragebogen(Fragebogen.WellbeingFive)]
        [DataMember(Name = "who5_ges")]
        [VomBenutzerAenderbar]
        [WertBerechnet]
        [Woerterbucheintrag("wbWellbeingFiveWHOKurz", "wbRohwert", AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbWellbeingFiveWHO")]
        public string wellbeingFiveGesamt
        {
            get { return _wellbeingFiveGesamt; }
            set
            {
                // The string overload parses with the current culture, and setzeGesamtscore writes
                // with ToString() in the same culture, so a computed total with decimals keeps the
                // local decimal separator in both directions.
                if (pruefeSetzenGesamtscore(Fragebogen.WellbeingFive, value))
                {
                    _wellbeingFiveGesamt = value;
                    HinweisEigenschaftGeaendert("wellbeingFiveGesamt");
                }
            }
        }
        private string _wellbeingFiveGesamt;

        /// <summary>
        /// First GAD-7 answer in text form; tagged Frage1, it receives lstWerte[0] when
        /// importiereDatenTablet is called for GAD-7.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage1)]
        [DataMember(Name = "gad7_1")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage1)]
        public string gad7Frage1Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage1); } set { gad7Frage1 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_1) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Nervosität, Ängstlichkeit, Anspannung?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage1)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage1)]
        public CopingGAD7 gad7Frage1
        {
            get
            {
                return _gad7Frage1;
            }
            // A GAD-7 answer recomputes gad7Gesamt and then reruns setzeAmpelfarbeCOACH, which
            // reads the new gad7Gesamt.
            set
            {
                _gad7Frage1 = value;
                HinweisEigenschaftGeaendert("gad7Frage1");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage1;

        /// <summary>
        /// Second GAD-7 answer; tagged Frage2, it receives lstWerte[1] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage2)]
        [DataMember(Name = "gad7_2")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage2)]
        public string gad7Frage2Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage2); } set { gad7Frage2 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_2) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Nicht in der Lage zu sein, Sorgen zu stoppen oder zu kontrollieren?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage2)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage2)]
        public CopingGAD7 gad7Frage2
        {
            get
            {
                return _gad7Frage2;
            }
            set
            {
                _gad7Frage2 = value;
                HinweisEigenschaftGeaendert("gad7Frage2");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage2;

        /// <summary>
        /// Third GAD-7 answer; tagged Frage3, it receives lstWerte[2] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage3)]
        [DataMember(Name = "gad7_3")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage3)]
        public string gad7Frage3Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage3); } set { gad7Frage3 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_3) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Sich zu viele Sorgen machen über verschiedene Dinge?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage3)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage3)]
        public CopingGAD7 gad7Frage3
        {
            get
            {
                return _gad7Frage3;
            }
            set
            {
                _gad7Frage3 = value;
                HinweisEigenschaftGeaendert("gad7Frage3");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage3;

        /// <summary>
        /// Fourth GAD-7 answer; tagged Frage4, it receives lstWerte[3] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage4)]
        [DataMember(Name = "gad7_4")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage4)]
        public string gad7Frage4Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage4); } set { gad7Frage4 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_4) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Schwierigkeiten, sich zu entspannen?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage4)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage4)]
        public CopingGAD7 gad7Frage4
        {
            get
            {
                return _gad7Frage4;
            }
            set
            {
                _gad7Frage4 = value;
                HinweisEigenschaftGeaendert("gad7Frage4");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage4;

        /// <summary>
        /// Fifth GAD-7 answer; tagged Frage5, it receives lstWerte[4] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage5)]
        [DataMember(Name = "gad7_5")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage5)]
        public string gad7Frage5Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage5); } set { gad7Frage5 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_5) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: So ruhelos, dass Sie nicht still sitzen können?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage5)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage5)]
        public CopingGAD7 gad7Frage5
        {
            get
            {
                return _gad7Frage5;
            }
            set
            {
                _gad7Frage5 = value;
                HinweisEigenschaftGeaendert("gad7Frage5");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage5;

        /// <summary>
        /// Sixth GAD-7 answer; tagged Frage6, it receives lstWerte[5] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage6)]
        [DataMember(Name = "gad7_6")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage6)]
        public string gad7Frage6Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage6); } set { gad7Frage6 = CopingGAD7.holeOption(value); } }

        /// <summary>
        /// (gad7_6) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Schnell ärgerlich oder gereizt zu werden?
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage6)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage6)]
        public CopingGAD7 gad7Frage6
        {
            get
            {
                return _gad7Frage6;
            }
            set
            {
                _gad7Frage6 = value;
                HinweisEigenschaftGeaendert("gad7Frage6");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage6;

        /// <summary>
        /// Seventh GAD-7 answer; tagged Frage7, it receives lstWerte[6] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage7)]
        [DataMember(Name = "gad7_7")]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage7)]
        public string gad7Frage7Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(gad7Frage7); } set { gad7Frage7 = CopingGAD7.holeOption(value); } }
        /// <summary>
        /// (gad7_7) Haben Sie sich wegen der folgenden Probleme im Verlauf der letzten zwei Wochen beeinträchtigt gefühlt: Befürchten, dass etwas Schreckliches geschehen könnte.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7, Fragen.Frage7)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.GAD7, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenGAD7.GAD7Frage7)]
        public CopingGAD7 gad7Frage7
        {
            get
            {
                return _gad7Frage7;
            }
            set
            {
                _gad7Frage7 = value;
                HinweisEigenschaftGeaendert("gad7Frage7");
                setzeGesamtscore(Fragebogen.GAD7);
            }
        }
        private CopingGAD7 _gad7Frage7;

        /// <summary>
        /// GAD-7 total as text, read by setzeAmpelfarbeCOACH through int.TryParse. A total below 7
        /// allows green, 7 up to 14 gives at least yellow, and 15 or more gives red.
        /// </summary>
        [ArtFragebogen(Fragebogen.GAD7)]
        [DataMember(Name ="gad7_ges")]
        [VomBenutzerAenderbar]
        [WertBerechnet]
        [Woerterbucheintrag("wbGAD7", "wbSummenwert", AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbGAD7Ausgeschrieben")]
        public string gad7Gesamt
        {
            get { return _gad7Gesamt; }
            set
            {
                if (pruefeSetzenGesamtscore(Fragebogen.GAD7, value))
                {
                    _gad7Gesamt = value;
                    HinweisEigenschaftGeaendert("gad7Gesamt");
                }
            }
        }
        private string _gad7Gesamt;

        /// <summary>
        /// First PHQ-9 answer in text form; tagged Frage1, it receives lstWerte[0] when
        /// importiereDatenTablet is called for PHQ-9.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage1)]
        [DataMember(Name = "phq9_1")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage1)]
        public string phq9Frage1Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage1); } set { phq9Frage1 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_1) Interessenverlust, Freudlosigkeit: 1. Wenig Interesse oder Freude an Ihren Tätigkeiten
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage1)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage1)]
        public CopingPHQ9 phq9Frage1
        {
            get
            {
                return _phq9Frage1;
            }
            // A PHQ-9 answer recomputes phq9Gesamt and then the rating, which reads that total.
            set
            {
                _phq9Frage1 = value;
                HinweisEigenschaftGeaendert("phq9Frage1");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage1;

        /// <summary>
        /// Second PHQ-9 answer; tagged Frage2, it receives lstWerte[1] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage2)]
        [DataMember(Name = "phq9_2")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage2)]
        public string phq9Frage2Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage2); } set { phq9Frage2 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_2) Interessenverlust, Freudlosigkeit: 2. Niedergeschlagenheit, Schwermut oder Hoffnungslosigkeit
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage2)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage2)]
        public CopingPHQ9 phq9Frage2
        {
            get
            {
                return _phq9Frage2;
            }
            set
            {
                _phq9Frage2 = value;
                HinweisEigenschaftGeaendert("phq9Frage2");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage2;

        /// <summary>
        /// Third PHQ-9 answer; tagged Frage3, it receives lstWerte[2] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage3)]
        [DataMember(Name = "phq9_3")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage3)]
        public string phq9Frage3Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage3); } set { phq9Frage3 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_3) Schlafstörungen: 3. Einschlaf- und Durchschlafprobleme, zu viel schlafen
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage3)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage3)]
        public CopingPHQ9 phq9Frage3
        {
            get
            {
                return _phq9Frage3;
            }
            set
            {
                _phq9Frage3 = value;
                HinweisEigenschaftGeaendert("phq9Frage3");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage3;

        /// <summary>
        /// Fourth PHQ-9 answer; tagged Frage4, it receives lstWerte[3] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage4)]
        [DataMember(Name = "phq9_4")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage4)]
        public string phq9Frage4Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage4); } set { phq9Frage4 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_4) Erschöpfung: 4. Müdigkeit, Gefühl der Energielosigkeit
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage4)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage4)]
        public CopingPHQ9 phq9Frage4
        {
            get
            {
                return _phq9Frage4;
            }
            set
            {
                _phq9Frage4 = value;
                HinweisEigenschaftGeaendert("phq9Frage4");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage4;

        /// <summary>
        /// Fifth PHQ-9 answer; tagged Frage5, it receives lstWerte[4] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage5)]
        [DataMember(Name = "phq9_5")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage5)]
        public string phq9Frage5Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage5); } set { phq9Frage5 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_5) Appetitveränderung: 5. Verminderter oder gesteigerter Appetit
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage5)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage5)]
        public CopingPHQ9 phq9Frage5
        {
            get
            {
                return _phq9Frage5;
            }
            set
            {
                _phq9Frage5 = value;
                HinweisEigenschaftGeaendert("phq9Frage5");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage5;

        /// <summary>
        /// Sixth PHQ-9 answer; tagged Frage6, it receives lstWerte[5] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage6)]
        [DataMember(Name = "phq9_6")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage6)]
        public string phq9Frage6Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage6); } set { phq9Frage6 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_6) Suizidalität 6. Schlechte Meinung von sich selbst: das Gefühl, dass Sie versagt haben und Ihr Leben oder Ihre Familie enttäuscht haben
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage6)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage6)]
        public CopingPHQ9 phq9Frage6
        {
            get
            {
                return _phq9Frage6;
            }
            set
            {
                _phq9Frage6 = value;
                HinweisEigenschaftGeaendert("phq9Frage6");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage6;

        /// <summary>
        /// Seventh PHQ-9 answer; tagged Frage7, it receives lstWerte[6] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage7)]
        [DataMember(Name = "phq9_7")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage7)]
        public string phq9Frage7Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage7); } set { phq9Frage7 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_7) Kognitive Konzentrationsstörungen: 7. Konzentrationsstörung, z.B. beim Zeitunglesen oder  beim Fernsehen
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage7)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage7)]
        public CopingPHQ9 phq9Frage7
        {
            get
            {
                return _phq9Frage7;
            }
            set
            {
                _phq9Frage7 = value;
                HinweisEigenschaftGeaendert("phq9Frage7");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage7;

        /// <summary>
        /// Eighth PHQ-9 answer; tagged Frage8, it receives lstWerte[7] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage8)]
        [DataMember(Name = "phq9_8")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage8)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage8)]
        public string phq9Frage8Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage8); } set { phq9Frage8 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_8) Psychomotorische Veränderungen: 8. Verlangsamung des Sprechens oder der Bewegungen, die auch von anderen bemerkt wird
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage8)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage8)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage8)]
        public CopingPHQ9 phq9Frage8
        {
            get
            {
                return _phq9Frage8;
            }
            set
            {
                _phq9Frage8 = value;
                HinweisEigenschaftGeaendert("phq9Frage8");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage8;

        /// <summary>
        /// PHQ-9 item 9 counts in three places: it is part of the PHQ-9 sum; in
        /// setzeAmpelfarbeCOACH its own value must be 0 for green, 1 is enough for yellow, and 2 or
        /// more gives red; and in the yellow case a value above 0 adds the suicidality text to the
        /// long text. Tagged Frage9, it receives lstWerte[8] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage9)]
        [DataMember(Name = "phq9_9")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage9)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage9)]
        public string phq9Frage9Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Frage9); } set { phq9Frage9 = CopingPHQ9.holeOption(value); } }
        /// <summary>
        /// (phq9_9) Suizidhinweise: 9. Gedanken, dass Sie tot wären und sich etwas antun könnten
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage9)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage9)]
        [AnmerkungenWoerterbucheintrag(FragenPHQ9.PHQ9Frage9)]
        public CopingPHQ9 phq9Frage9
        {
            get
            {
                return _phq9Frage9;
            }
            // Item 9 alone can move the rating. Example with a Faktor of 1, other PHQ-9 items
            // summing to 4, a GAD-7 total of 3 and every item of both questionnaires filled: value
            // 0 gives a total of 4 and green, value 1 gives 5 and yellow, value 2 gives 6 and red.
            set
            {
                _phq9Frage9 = value;
                HinweisEigenschaftGeaendert("phq9Frage9");
                setzeGesamtscore(Fragebogen.PHQ9);
            }
        }
        private CopingPHQ9 _phq9Frage9;

        /// <summary>
        /// PHQ-9 total as text, read by setzeAmpelfarbeCOACH through int.TryParse. A total below 7
        /// allows green, 7 up to 19 gives at least yellow, and 20 or more gives red.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9)]
        [DataMember(Name = "phq9_ges")]
        [VomBenutzerAenderbar]
        [WertBerechnet]
        [Woerterbucheintrag("wbPHQ9", "wbSummenwert", AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbPHQ9Ausgeschrieben")]
        public string phq9Gesamt
        {
            get { return _phq9Gesamt; }
            set
            {
                if (pruefeSetzenGesamtscore(Fragebogen.PHQ9, value))
                {
                    _phq9Gesamt = value;
                    HinweisEigenschaftGeaendert("phq9Gesamt");
                }
            }
        }
        private string _phq9Gesamt;

        /// <summary>
        /// AusschlussBerechnung keeps this extra item out of the PHQ-9 sum, out of both filled
        /// checks and out of leereEinzelwerte. importiereDatenTablet does not filter on that
        /// attribute, so with Frage10 it still receives lstWerte[9] whenever the PHQ-9 list is that
        /// long.
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage10)]
        [AusschlussBerechnung]
        [DataMember(Name = "phq9_zus")]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage10)]
        [AnmerkungenWoerterbucheintrag("wbPHQ9Ausgeschrieben")]
        public string phq9ZusatzSrl { get { return AuswahlOption.holeAuswahlSpeicherWert(phq9Zusatz); } set { phq9Zusatz = CopingPHQ9Zusatz.holeOption(value); } }
        /// <summary>
        /// (phq9_zus) Falls Sie irgendwelche dieser Probleme angekreuzt haben ... Wie schwierig wurde es für Sie gemacht, Ihre Arbeit zu erledigen, sich um Dinge zu kümmern, oder mit anderen Leuten zurechtzukommen?
        /// </summary>
        [ArtFragebogen(Fragebogen.PHQ9, Fragen.Frage10)]
        [AusschlussBerechnung]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PHQ9, Fragen.Frage10)]
        [AnmerkungenWoerterbucheintrag("wbPHQ9Ausgeschrieben")]
        public CopingPHQ9Zusatz phq9Zusatz
        {
            get
            {
                return _phq9Zusatz;
            }
            // Unlike the scored items, this setter does not call setzeGesamtscore, so changing the
            // extra item leaves the totals and the rating as they are.
            set
            {
                _phq9Zusatz = value;
                HinweisEigenschaftGeaendert("phq9Zusatz");
            }
        }
        private CopingPHQ9Zusatz _phq9Zusatz;

        /// <summary>
        /// First PAID answer in text form; tagged Frage1, it receives lstWerte[0] when
        /// importiereDatenTablet is called for PAID.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage1)]
        [DataMember(Name = "paid_1")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage1)]
        public string PAIDFrage1Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage1); } set { PAIDFrage1 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_1) Bereiche: Ernährung, Sport/Freizeit, Beziehung/Soziale Unterstützung, Medikamenten-Compliance
        /// 1. Ich weiß nicht, wie ich darauf reagieren soll, wenn andere Leute mir nicht helfen, wenn ich meine (Essens-,Fitness-,Beziehungs-,Medikamenten-)Routine ändern will.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage1)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage1)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage1)]
        public CopingPAID PAIDFrage1
        {
            get
            {
                return _paidFrage1;
            }
            // A PAID answer recomputes PAIDGesamt as a double? through setzeGesamtscore; that
            // write also raises the IstErgebnisAuffaellig notice. setzeAmpelfarbeCOACH runs as
            // well, although PAID is not part of the rating.
            set
            {
                _paidFrage1 = value;
                HinweisEigenschaftGeaendert("PAIDFrage1");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage1;

        /// <summary>
        /// Second PAID answer; tagged Frage2, it receives lstWerte[1] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage2)]
        [DataMember(Name = "paid_2")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage2)]
        public string PAIDFrage2Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage2); } set { PAIDFrage2 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_2) 2. Ich fühle mich überwältigt (deprimiert, frustriert, erschöpft), wenn ich versuche, alles zu tun, was in der nächsten Woche erwartet wird.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage2)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage2)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage2)]
        public CopingPAID PAIDFrage2
        {
            get
            {
                return _paidFrage2;
            }
            set
            {
                _paidFrage2 = value;
                HinweisEigenschaftGeaendert("PAIDFrage2");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage2;

        /// <summary>
        /// Third PAID answer; tagged Frage3, it receives lstWerte[2] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage3)]
        [DataMember(Name = "paid_3")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage3)]
        public string PAIDFrage3Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage3); } set { PAIDFrage3 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_3) 3. Es ist für mich überwältigend, darüber nachzudenken, wie meine Situation in der Zukunft aussehen wird.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage3)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage3)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage3)]
        public CopingPAID PAIDFrage3
        {
            get
            {
                return _paidFrage3;
            }
            set
            {
                _paidFrage3 = value;
                HinweisEigenschaftGeaendert("PAIDFrage3");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage3;

        /// <summary>
        /// Fourth PAID answer; tagged Frage4, it receives lstWerte[3] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage4)]
        [DataMember(Name = "paid_4")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage4)]
        public string PAIDFrage4Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage4); } set { PAIDFrage4 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_4) 4. Es ist überwältigend so viel lernen zu müssen, um mit einem Diabetes-bezogenen Thema effektiv umgehen zu können.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage4)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage4)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage4)]
        public CopingPAID PAIDFrage4
        {
            get
            {
                return _paidFrage4;
            }
            set
            {
                _paidFrage4 = value;
                HinweisEigenschaftGeaendert("PAIDFrage4");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage4;

        /// <summary>
        /// Fifth PAID answer; tagged Frage5, it receives lstWerte[4] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage5)]
        [DataMember(Name = "paid_5")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage5)]
        public string PAIDFrage5Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage5); } set { PAIDFrage5 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_5) 5. Ich komme mit Situationen (aufgrund meines Diabetes) nicht gut zurecht, bin mit meiner Einstellung nicht zufrieden oder frustriert, wenn ich das Gefühl habe, dass andere Leute diese nicht nachvollziehen können.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage5)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage5)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage5)]
        public CopingPAID PAIDFrage5
        {
            get
            {
                return _paidFrage5;
            }
            set
            {
                _paidFrage5 = value;
                HinweisEigenschaftGeaendert("PAIDFrage5");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage5;

        /// <summary>
        /// Sixth PAID answer; tagged Frage6, it receives lstWerte[5] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage6)]
        [DataMember(Name = "paid_6")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage6)]
        public string PAIDFrage6Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage6); } set { PAIDFrage6 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_6) 6. Ich habe Gefühle von Traurigkeit, Frustration, Wut oder Angst, wenn ich daran denke, dass ich in der Zukunft Probleme wegen meines Diabetes haben könnte.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage6)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage6)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage6)]
        public CopingPAID PAIDFrage6
        {
            get
            {
                return _paidFrage6;
            }
            set
            {
                _paidFrage6 = value;
                HinweisEigenschaftGeaendert("PAIDFrage6");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage6;

        /// <summary>
        /// Seventh PAID answer; tagged Frage7, it receives lstWerte[6] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage7)]
        [DataMember(Name = "paid_7")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage7)]
        public string PAIDFrage7Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage7); } set { PAIDFrage7 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_7) 7. Ein wichtiger Aspekt, meinen Diabetes zu bewältigen, bezieht sich auf die Unterstützung und Ermutigung zu verstehen, die ich mit anderen Menschen zu teilen habe.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage7)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage7)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage7)]
        public CopingPAID PAIDFrage7
        {
            get
            {
                return _paidFrage7;
            }
            set
            {
                _paidFrage7 = value;
                HinweisEigenschaftGeaendert("PAIDFrage7");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage7;

        /// <summary>
        /// Eighth PAID answer; tagged Frage8, it receives lstWerte[7] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage8)]
        [DataMember(Name = "paid_8")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage8)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage8)]
        public string PAIDFrage8Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage8); } set { PAIDFrage8 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_8) 8. Es scheint, dass nichts, was ich tue, meine Frustrationen bezüglich meines Diabetes wirklich wegnimmt.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage8)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage8)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage8)]
        public CopingPAID PAIDFrage8
        {
            get
            {
                return _paidFrage8;
            }
            set
            {
                _paidFrage8 = value;
                HinweisEigenschaftGeaendert("PAIDFrage8");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage8;

        /// <summary>
        /// Ninth PAID answer; tagged Frage9, it receives lstWerte[8] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage9)]
        [DataMember(Name = "paid_9")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage9)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage9)]
        public string PAIDFrage9Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage9); } set { PAIDFrage9 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_9) 9. Ich habe festgestellt, dass ich nicht in der Lage bin, mit der Ernährung richtig umzugehen und/oder die Behandlung rigoros einzuhalten, weil ich wütend auf meinen Diabetes bin.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage9)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage9)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage9)]
        public CopingPAID PAIDFrage9
        {
            get
            {
                return _paidFrage9;
            }
            set
            {
                _paidFrage9 = value;
                HinweisEigenschaftGeaendert("PAIDFrage9");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage9;

        /// <summary>
        /// Tenth PAID answer; tagged Frage10, it receives lstWerte[9] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage10)]
        [DataMember(Name = "paid_10")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage10)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage10)]
        public string PAIDFrage10Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage10); } set { PAIDFrage10 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_10) 10. Ich habe festgestellt, dass ich manchmal Essen oder Getränke in maßloser Art und Weise verzehre, weil ich Gefühle im Hinblick auf meinen Diabetes habe.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage10)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage10)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage10)]
        public CopingPAID PAIDFrage10
        {
            get
            {
                return _paidFrage10;
            }
            set
            {
                _paidFrage10 = value;
                HinweisEigenschaftGeaendert("PAIDFrage10");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage10;

        /// <summary>
        /// Eleventh PAID answer; tagged Frage11, it receives lstWerte[10] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage11)]
        [DataMember(Name = "paid_11")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage11)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage11)]
        public string PAIDFrage11Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage11); } set { PAIDFrage11 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_11) 11. Es ist für mich schwer zu tolerieren, den Spaß aus dem Essen zu nehmen, weil ich meinen Diabetes habe.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage11)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage11)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage11)]
        public CopingPAID PAIDFrage11
        {
            get
            {
                return _paidFrage11;
            }
            set
            {
                _paidFrage11 = value;
                HinweisEigenschaftGeaendert("PAIDFrage11");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage11;

        /// <summary>
        /// Twelfth PAID answer; tagged Frage12, it receives lstWerte[11] in importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage12)]
        [DataMember(Name = "paid_12")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage12)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage12)]
        public string PAIDFrage12Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage12); } set { PAIDFrage12 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_12) 12. Ich möchte meine Aktivitätslevel erhöhen, weiß aber nicht, wo ich anfangen soll.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage12)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage12)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage12)]
        public CopingPAID PAIDFrage12
        {
            get
            {
                return _paidFrage12;
            }
            set
            {
                _paidFrage12 = value;
                HinweisEigenschaftGeaendert("PAIDFrage12");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage12;

        /// <summary>
        /// Thirteenth PAID answer; tagged Frage13, it receives lstWerte[12] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage13)]
        [DataMember(Name = "paid_13")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage13)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage13)]
        public string PAIDFrage13Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage13); } set { PAIDFrage13 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_13) 13. Ich fühle mich überwältigt, wenn ich alle Herausforderungen der Bewältigung meines Diabetes bedenke.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage13)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage13)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage13)]
        public CopingPAID PAIDFrage13
        {
            get
            {
                return _paidFrage13;
            }
            set
            {
                _paidFrage13 = value;
                HinweisEigenschaftGeaendert("PAIDFrage13");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage13;

        /// <summary>
        /// Fourteenth PAID answer; tagged Frage14, it receives lstWerte[13] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage14)]
        [DataMember(Name = "paid_14")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage14)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage14)]
        public string PAIDFrage14Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage14); } set { PAIDFrage14 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_14) 14.	Ich fühle mich schuldig, wenn ich keine der empfohlenen Diabetes-Selbstpflegemaßnahmen (z. B. Essenspläne, Türlisten, Überwachung) einhalte, die ich mir selbst rate zu verfolgen.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage14)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage14)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage14)]
        public CopingPAID PAIDFrage14
        {
            get
            {
                return _paidFrage14;
            }
            set
            {
                _paidFrage14 = value;
                HinweisEigenschaftGeaendert("PAIDFrage14");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage14;

        /// <summary>
        /// Fifteenth PAID answer; tagged Frage15, it receives lstWerte[14] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage15)]
        [DataMember(Name = "paid_15")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage15)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage15)]
        public string PAIDFrage15Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage15); } set { PAIDFrage15 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_15) 15. Ich fühle mich neidisch und entmutigt, wenn ich die Leichtigkeit anderer Menschen meine Ernährung oder Übungserfahrungen zu unternehmen beobachte.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage15)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage15)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage15)]
        public CopingPAID PAIDFrage15
        {
            get
            {
                return _paidFrage15;
            }
            set
            {
                _paidFrage15 = value;
                HinweisEigenschaftGeaendert("PAIDFrage15");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage15;

        /// <summary>
        /// Sixteenth PAID answer; tagged Frage16, it receives lstWerte[15] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage16)]
        [DataMember(Name = "paid_16")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage16)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage16)]
        public string PAIDFrage16Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage16); } set { PAIDFrage16 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_16) 16. Ich fühle mich einsam und unverstanden in Bezug auf meinen Diabetes.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage16)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage16)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage16)]
        public CopingPAID PAIDFrage16
        {
            get
            {
                return _paidFrage16;
            }
            set
            {
                _paidFrage16 = value;
                HinweisEigenschaftGeaendert("PAIDFrage16");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage16;

        /// <summary>
        /// Seventeenth PAID answer; tagged Frage17, it receives lstWerte[16] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage17)]
        [DataMember(Name = "paid_17")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage17)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage17)]
        public string PAIDFrage17Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage17); } set { PAIDFrage17 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_17) 17. Es ist mir unangenehm, mit guten Freunden über meinen Diabetes zu reden.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage17)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage17)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage17)]
        public CopingPAID PAIDFrage17
        {
            get
            {
                return _paidFrage17;
            }
            set
            {
                _paidFrage17 = value;
                HinweisEigenschaftGeaendert("PAIDFrage17");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage17;

        /// <summary>
        /// Eighteenth PAID answer; tagged Frage18, it receives lstWerte[17] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage18)]
        [DataMember(Name = "paid_18")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage18)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage18)]
        public string PAIDFrage18Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage18); } set { PAIDFrage18 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_18) 18. Mein(e) Arzt/Ärztin betreut mich als würde ich Behandlung einhalten, die nicht realisierbar ist.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage18)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage18)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage18)]
        public CopingPAID PAIDFrage18
        {
            get
            {
                return _paidFrage18;
            }
            set
            {
                _paidFrage18 = value;
                HinweisEigenschaftGeaendert("PAIDFrage18");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage18;

        /// <summary>
        /// Nineteenth PAID answer; tagged Frage19, it receives lstWerte[18] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage19)]
        [DataMember(Name = "paid_19")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage19)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage19)]
        public string PAIDFrage19Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage19); } set { PAIDFrage19 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_19) 19. Ich mache mir Sorgen, dass kurzfristige Schwankungen im Blut glukose zu einer langfristigen Komplikation führen. 
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage19)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage19)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage19)]
        public CopingPAID PAIDFrage19
        {
            get
            {
                return _paidFrage19;
            }
            set
            {
                _paidFrage19 = value;
                HinweisEigenschaftGeaendert("PAIDFrage19");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage19;

        /// <summary>
        /// Twentieth PAID answer; tagged Frage20, it receives lstWerte[19] in
        /// importiereDatenTablet.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage20)]
        [DataMember(Name = "paid_20")]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage20)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage20)]
        public string PAIDFrage20Srl { get { return AuswahlOption.holeAuswahlSpeicherWert(PAIDFrage20); } set { PAIDFrage20 = CopingPAID.holeOption(value); } }
        /// <summary>
        /// (paid_20) 20. Ich fühle mich normal, keine spezielle Behandlung zu haben, oder nicht so kranken Menschen zu gesellen wie ich bin.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID, Fragen.Frage20)]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag(Fragebogen.PAID, Fragen.Frage20)]
        [AnmerkungenWoerterbucheintrag(FragenPAID.PAIDFrage20)]
        public CopingPAID PAIDFrage20
        {
            get
            {
                return _paidFrage20;
            }
            set
            {
                _paidFrage20 = value;
                HinweisEigenschaftGeaendert("PAIDFrage20");
                setzeGesamtscore(Fragebogen.PAID);
            }
        }
        private CopingPAID _paidFrage20;

        /// <summary>
        /// Stored form of PAIDGesamt, written and read through the en-GB helpers, so the saved text
        /// uses one fixed culture whatever the user's settings are. It carries no ArtFragebogen, so
        /// the reflection helpers ignore it and treat only PAIDGesamt as the PAID total.
        /// </summary>
        [DataMember(Name = "paid_ges")]
        [Woerterbucheintrag("wbPAID", "wbSummenwert", AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbPAIDAusgeschrieben")]
        public string PAIDGesamtSrl
        {
            get { return Umrechner.doubleNullableToStringEnGB(PAIDGesamt); }
            set { PAIDGesamt = Umrechner.StringToDoubleNullableEnGB(value); }
        }

        /// <summary>
        /// PAID total kept as double?, unlike the three text totals. A value typed by hand is
        /// checked by pruefeSetzenGesamtscore; when it is accepted, the notice for
        /// IstErgebnisAuffaellig is raised too, because that property is derived from this one.
        /// </summary>
        [ArtFragebogen(Fragebogen.PAID)]
        [VomBenutzerAenderbar]
        [WertBerechnet]
        [Woerterbucheintrag("wbPAID", "wbSummenwert", AuflistungenAllgemein.artWoerterbuchErsetzung.zusammenhaengen)]
        [AnmerkungenWoerterbucheintrag("wbPAIDAusgeschrieben")]
        public double? PAIDGesamt
        {
            get { return _paidGesamt; }
            set
            {
                // The double? overload is called directly here, so no parsing of text takes place.
                if (pruefeSetzenGesamtscore(Fragebogen.PAID, value))
                {
                    _paidGesamt = value;
                    HinweisEigenschaftGeaendert("PAIDGesamt");
                    HinweisEigenschaftGeaendert("IstErgebnisAuffaellig");
                }
            }
        }
        private double? _paidGesamt;

        /// <summary>
        /// True only when PAIDGesamt is above 39: a total of 40 gives true, 39 gives false, and a
        /// null total gives false because a lifted comparison with null is false. It has no setter;
        /// its change notice comes from the PAIDGesamt setter.
        /// </summary>
        [KopierenNichtErlaubt]
        public bool IstErgebnisAuffaellig
        {
            get
            {
                var wert = PAIDGesamt;
                // The cut-off is compared with the total after the Faktor has been applied in
                // berechneGesamtscore, not with the raw sum of the answers.
                double schwellenwert = 39;
                return wert > schwellenwert;
            }
        }
        #endregion

        /// <summary>
        /// Returns false for every Coping record.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging { get { return false; } }

        [KopierenNichtErlaubt]
        public override string xmlAlias { get { return BEZEICHNUNGXMLALIAS; } }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle { get { return _bezeichnungTabelle; } }
        /// <summary>
        /// The table name is read from the language files once, when the type is initialized; the
        /// bezeichnungTabelle getter returns this field and does not load it again.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblCoping");

        public static string ProzedurDatenLaden = "datenzugriff";


        #endregion

        #endregion

        #region "Konstruktoren"

        /// <summary>
        /// The second constructor sets the patient number and the examination date after the base
        /// constructor; copingDatum stays null until it is assigned or until setzeStandardwerte
        /// copies untersuchungsdatum into it.
        /// </summary>
        public Coping() : base() { }
        public Coping(int patNum, DateTime untersdat) : base() { patnummer = patNum; untersuchungsdatum = untersdat; }

        #endregion

        #region "Methoden"

        /// <summary>
        /// Fills in totals that are missing, for every Fragebogen value, without overwriting a
        /// total that is already stored, and then reruns the rating once. Fragebogen values with no
        /// matching properties in this class find no total and are skipped.
        /// </summary>
        private void berechneGesamtscores()
        {
            foreach (Fragebogen fb in Enum.GetValues(typeof(Fragebogen)))
            {
                // Only this questionnaire's properties marked WertBerechnet are visited, that is,
                // its totals.
                foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute)) && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(fb) && Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
                {
                    var eigWert = eig.GetValue(this);
                    // A text total is filled only when it is an empty string and at least one item
                    // text is set; a stored total, even one that differs from the item sum, is
                    // kept.
                    if (eig.PropertyType == typeof(string))
                    {
                        if (eigWert is string && string.IsNullOrEmpty((string)eigWert) && pruefeEinzelwerteEingetragen(fb))
                        {
                            double tmpGesamtscore = berechneGesamtscore(fb);
                            // SetValue runs the total's setter with validation. Because items are
                            // filled, pruefeSetzenGesamtscore computes the same sum again, finds
                            // it equal and accepts it without asking the user.
                            eig.SetValue(this, tmpGesamtscore.ToString());
                        }
                    }
                    else if (eig.PropertyType == typeof(double?))
                    {
                        double? gesamtscore = (double?)eigWert;
                        // A double? total is only filled when it is null and at least one item is
                        // answered. A stored total is kept.
                        if (!gesamtscore.HasValue && pruefeEinzelwerteEingetragen(fb))
                        {
                            var tmpGesamtscore = berechneGesamtscore(fb);
                            double? wert = tmpGesamtscore;
                            eig.SetValue(this, wert);
                        }
                    }
                }
            }
            // The rating runs once at the end, after every total has been filled in.
            setzeAmpelfarbeCOACH();
        }

        /// <summary>
        /// Adds up the calculation values of one questionnaire's answers and scales the sum by the
        /// Faktor from its AnzahlFragebogenItemsAttribute. Totals and AusschlussBerechnung items
        /// are filtered out, Srl texts fail the CopingBasis cast, and null answers add nothing, so
        /// a questionnaire without answers gives 0. Example: answers worth 2, 1 and 3 with a Faktor
        /// of 1 give 6.
        /// </summary>
        private double berechneGesamtscore(Fragebogen artFragebogen)
        {
            double gesamtscore = 0;
            foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute)) && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFragebogen) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && !Attribute.IsDefined(eig, typeof(AusschlussBerechnungAttribute))))
            {
                var baseauswahl = eig.GetValue(this) as CopingBasis;
                if (baseauswahl != null)
                {
                    gesamtscore += CopingBasis.holeWertBerechnung(baseauswahl);
                }
            }
            // The factor is applied once, after summing; a sum of 20 with a Faktor of 1.25, for
            // example, gives 25.
            gesamtscore *= ladeAnzahlFragebogenItemsAttribut(artFragebogen).Faktor;
            return gesamtscore;
        }

        /// <summary>
        /// Prüfen, ob mindestens ein Einzelwert eines Fragebogens angegeben wurde
        /// </summary>
        /// <param name="artFragebogen"></param>
        /// <returns>true wenn mindestens einer der Einzelwerte eingetragen wurde, sonst false</returns>
        private bool pruefeEinzelwerteEingetragen(Fragebogen artFragebogen)
        {
            // Only the Srl text properties pass the as string cast, so this tests the stored
            // texts; the typed properties read as null and are skipped. It returns at the first
            // item with text.
            foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute)) && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFragebogen) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && !Attribute.IsDefined(eig, typeof(AusschlussBerechnungAttribute))))
            {
                var eigWert = eig.GetValue(this) as string;
                if (eigWert != null && !string.IsNullOrEmpty(eigWert))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Prüfen, ob alle Einzelwerte eines Fragebogens angegeben wurden
        /// </summary>
        /// <param name="artFragebogen"></param>
        /// <returns>true wenn alle Einzelwerte eingetragen wurden, sonst false</returns>
        private bool pruefeEinzelwerteAlleEingetragen(Fragebogen artFragebogen)
        {
            // When no property matches the questionnaire, the loop does not run and the result is
            // true.
            foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute)) && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFragebogen) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && !Attribute.IsDefined(eig, typeof(AusschlussBerechnungAttribute))))
            {
                var eigWert = eig.GetValue(this) as string;
                if (eigWert != null && string.IsNullOrEmpty(eigWert))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts the text total with the current culture and then applies the rules of the
        /// double? overload.
        /// </summary>
        private bool pruefeSetzenGesamtscore(Fragebogen fragebogen, string strGesamtscore)
        {
            return pruefeSetzenGesamtscore(fragebogen, Umrechner.StringToDoubleNullable(strGesamtscore, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Decides whether a total written through its setter may be stored: true stores the value,
        /// false keeps the previous total and suppresses the change notice.
        /// </summary>
        private bool pruefeSetzenGesamtscore(Fragebogen fragebogen, double? gesamtscore)
        {
            // With validation switched off, every value is accepted as it is.
            if (!validierungErlaubt)
            {
                return true;
            }
            // Writes made by setzeGesamtscore are accepted here without checks.
            if (_berechnungLaeuft)
            {
                return true;
            }
            // With no item answered, a total typed by hand is accepted up to ScoreMaximum from the
            // questionnaire's attribute. A null total compares as false with the maximum and is
            // accepted; a higher value shows a warning that names the maximum and is rejected.
            if (!pruefeEinzelwerteEingetragen(fragebogen))
            {
                int maxScore = ladeAnzahlFragebogenItemsAttribut(fragebogen).ScoreMaximum;
                if (gesamtscore > maxScore)
                {
                    QuaroVio.Allgemein.Funktionen.Meldungen.MeldungWarnung.meldung(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungWertZuHoch", maxScore), SprachDateien.ladeZeichenKetten("wbMeldungEingabeFalsch"));
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // With items answered, the entered total must equal their computed sum. Example:
                // items summing to 9 and an entry of 9 are accepted silently; an entry of 12 asks
                // the user whether 12 should stand, and the items are cleared only if the answer
                // is Yes.
                double tmpGesamtscore = berechneGesamtscore(fragebogen);
                if (gesamtscore == tmpGesamtscore)//Wenn wert sich durch einstellen nicht geändert hat, so ist das ok
                {
                    return true;
                }
                else
                {
                    // The entered total is turned back into text in the current culture for the
                    // question, and an empty result is shown as two quote marks so the placeholder
                    // is not left blank.
                    string strGesamtscore = Umrechner.doubleNullableToString(gesamtscore, CultureInfo.CurrentCulture);
                    string tmpstrGesamtscore = string.IsNullOrEmpty(strGesamtscore) ? "''" : strGesamtscore;
                    MessageBoxResult res = QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFrage.meldungFrage(QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungCopingGesamtscore", tmpstrGesamtscore));
                    if (res.Equals(MessageBoxResult.Yes))
                    {
                        // Clearing writes empty texts into the Srl properties, so each item setter
                        // and setzeGesamtscore run once per item. The calling setter stores the
                        // entered total only after this method returns, so the entered value
                        // replaces whatever those recalculations wrote.
                        leereEinzelwerte(fragebogen);
                        return true;
                    }
                    else
                    {
                        // Any answer other than Yes leaves both the items and the previous total
                        // unchanged.
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current item sum into every total of one questionnaire: text totals as
        /// gesamtscore.ToString() in the current culture, double? totals directly. The total is
        /// written even when no item is answered. The method returns at once while
        /// validierungErlaubt is false, which leaves totals and rating untouched during that time.
        /// </summary>
        private void setzeGesamtscore(Fragebogen artFragebogen)
        {
            if (!validierungErlaubt)
            {
                return;
            }
            double gesamtscore = berechneGesamtscore(artFragebogen);
            // The flag is set before the writes because each write passes through
            // pruefeSetzenGesamtscore; with the flag that method accepts the value without the
            // maximum check, a second summation or a question to the user.
            _berechnungLaeuft = true;
            foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute))
                                                               && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFragebogen) && Attribute.IsDefined(eig, typeof(WertBerechnetAttribute))))
            {
                if (eig.PropertyType == typeof(string))
                {
                    eig.SetValue(this, gesamtscore.ToString());
                }
                else if (eig.PropertyType == typeof(double?))
                {
                    eig.SetValue(this, gesamtscore);
                }
            }
            // The rating runs while the flag is still set and reads the phq9Gesamt and gad7Gesamt
            // values just written; the flag is cleared only afterwards.
            setzeAmpelfarbeCOACH();
            _berechnungLaeuft = false;
        }

        /// <summary>
        /// Sets every Srl text of the questionnaire's scored items that is not null to an empty
        /// string. Null texts, typed properties, totals and AusschlussBerechnung items are left
        /// alone. Each write passes through the Srl setter, holeOption and the typed setter.
        /// </summary>
        private void leereEinzelwerte(Fragebogen artFragebogen)
        {
            foreach (var eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute)) && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFragebogen) && !Attribute.IsDefined(eig, typeof(WertBerechnetAttribute)) && !Attribute.IsDefined(eig, typeof(AusschlussBerechnungAttribute))))
            {
                var eigenschaftsWert = eig.GetValue(this);
                if (eigenschaftsWert is string)
                {
                    eig.SetValue(this, string.Empty);
                }
            }
        }

        /// <summary>
        /// Derives the traffic-light rating from the PHQ-9 total, the GAD-7 total and the value of
        /// PHQ-9 item 9. The rating is first reset to keine and the three display values
        /// are cleared, so a rating only stands while both questionnaires are completely filled in.
        /// </summary>
        private void setzeAmpelfarbeCOACH()
        {
            // A total that is empty or not an integer leaves summePHQ9 at 0, so it counts as the
            // lowest score. The same applies to summeGAD7 on the next line.
            int.TryParse(phq9Gesamt, out int summePHQ9);
            int.TryParse(gad7Gesamt, out int summeGAD7);
            // Taken from the item itself rather than from a total, so the item 9 checks below use
            // its own value.
            int wertSui = CopingBasis.holeWertBerechnung(phq9Frage9);
            // Assigning keine here runs the ampelfarben setter, which loads the keine texts; a
            // colour set below runs that setter a second time and replaces them.
            ampelfarben = AuflistungenAllgemein.Ampelfarben.keine;
            wertGAD7 = string.Empty;
            wertPHQ9 = string.Empty;
            wertSuizidalitaet = string.Empty;

            // Each Srl item of GAD-7 and PHQ-9 must be non-empty. If any is missing, the rating
            // stays keine and the display values stay empty.
            if (pruefeEinzelwerteAlleEingetragen(AuflistungenCoping.Fragebogen.GAD7) &&
                pruefeEinzelwerteAlleEingetragen(AuflistungenCoping.Fragebogen.PHQ9))
            {
                // The three checks run in order and a later match overwrites an earlier one:
                // green, then yellow, then red. Examples: PHQ-9 5, GAD-7 3 and item 9 at 0 give
                // green; PHQ-9 12, GAD-7 3 and item 9 at 0 give yellow; PHQ-9 12 and GAD-7 16 give
                // red.
                if (summePHQ9 < 7 && summeGAD7 < 7 && wertSui == 0)
                {
                    ampelfarben = AuflistungenAllgemein.Ampelfarben.gruen;
                }
                // The inner test excludes every red case, so yellow is only set where no red
                // condition holds. PHQ-9 5, GAD-7 3 and item 9 at 1 give yellow, because green
                // needs item 9 at 0.
                if ((summePHQ9 >= 7 && summePHQ9 < 20) || (summeGAD7 >= 7 && summeGAD7 < 15) || wertSui == 1)
                {
                    if (summePHQ9 < 20 && summeGAD7 < 15 && wertSui < 2)
                    {
                        ampelfarben = AuflistungenAllgemein.Ampelfarben.gelb;
                    }
                }
                // Any one of the three red conditions is enough, whatever the other two values
                // are.
                if (summePHQ9 >= 20 || summeGAD7 >= 15 || wertSui >= 2)
                {
                    ampelfarben = AuflistungenAllgemein.Ampelfarben.rot;
                }
                // The display values are set after the colour and show the same integers that the
                // checks used.
                wertGAD7 = summeGAD7.ToString();
                wertPHQ9 = summePHQ9.ToString();
                wertSuizidalitaet = wertSui.ToString();
            }
        }

        /// <summary>
        /// Writes a list of answer values into one questionnaire: position i goes to each property
        /// whose ArtFragebogen question equals (Fragen)(i + 1), so the mapping relies on the
        /// numeric values of Fragen. A list whose length differs from anzahlItems returns false and
        /// writes nothing; otherwise the result is true. Example: with anzahlItems 7 and a list of
        /// 7 values, the value at index 2 goes as text into the property tagged Frage3.
        /// </summary>
        public bool importiereDatenTablet(List<int> lstWerte, AuflistungenCoping.Fragebogen artFB)
        {
            int anzahlFragen = ladeAnzahlFragebogenItemsAttribut(artFB).anzahlItems;
            if (lstWerte.Count != anzahlFragen)
            {
                return false;
            }
            for (int i = 0; i < lstWerte.Count; i++)
            {
                foreach (var eigenschaft in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(ArtFragebogenAttribute))
                                              && ((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).fragebogenArt.Equals(artFB)
                                              && (((ArtFragebogenAttribute)Attribute.GetCustomAttribute(eig, typeof(ArtFragebogenAttribute))).frage == (AuflistungenCoping.Fragen)(i + 1))))
                {
                    // The type test is on the current value, so only properties that now hold a
                    // string, the Srl ones, are written; the typed properties are skipped. Each
                    // text then passes through holeOption and the typed setter, which recalculates
                    // the total after every item.
                    if (eigenschaft.GetValue(this) is string)
                    {
                        // The number is passed on as text and goes the same way as a stored Srl
                        // value, so the list has to hold values that holeOption accepts as stored
                        // values.
                        eigenschaft.SetValue(this, lstWerte[i].ToString());
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the AnzahlFragebogenItemsAttribute attached to the enum value. It supplies
        /// anzahlItems for the import, ScoreMaximum for totals typed by hand and Faktor for the
        /// summation.
        /// </summary>
        private AnzahlFragebogenItemsAttribute ladeAnzahlFragebogenItemsAttribut(AuflistungenCoping.Fragebogen artFB)
        {
            return SprachDateien.ladeAttribut<AuflistungenCoping.Fragebogen, AnzahlFragebogenItemsAttribute>(artFB);
        }
    

        /// <summary>
        /// Completes the two dates from each other and then fills missing totals. A null
        /// copingDatum takes the examination date; an examination date still at MinValue takes
        /// copingDatum converted by datetimeNullableToDatetime. When both are empty, copingDatum
        /// first receives MinValue and the examination date is then set from that same value. The
        /// totals are filled last.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            if (!copingDatum.HasValue)
            {
                copingDatum = untersuchungsdatum;
            }
            if (untersuchungsdatum == DateTime.MinValue)
            {
                untersuchungsdatum = Umrechner.datetimeNullableToDatetime(copingDatum);
            }
            berechneGesamtscores();
        }

        /// <summary>
        /// Reports copingDatum, not untersuchungsdatum, as the record's date; a null copingDatum is
        /// converted by datetimeNullableToDatetime.
        /// </summary>
        public override DateTime holeUntersuchungsdatum() { return Umrechner.datetimeNullableToDatetime(copingDatum); }
        /// <summary>
        /// Writes only copingDatum; untersuchungsdatum is not changed here.
        /// </summary>
        public override void setzeWeiteresUntersuchungsdatum(DateTime? datum) { copingDatum = datum; }

        /// <summary>
        /// copingDatum is nullable, so it gets the nullable date test; all other properties are
        /// judged by the base implementation. The check is made on the record passed in, not on
        /// this instance.
        /// </summary>
        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, System.Reflection.PropertyInfo eigenschaft)
        {
            if (tmpBasisEingabe is Coping tmpNachsorge && eigenschaft.Name.Equals(nameof(copingDatum)))
            {
                return pruefeObNullableDatumBefuellt(tmpNachsorge.copingDatum);
            }
            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

        #region "Serialisierung / Deserialisierung / statische Methoden"

        /// <summary>
        /// These static helpers pass CopingListe and Coping to the generic data container, so
        /// loading, the existence test and saving all use its shared logic.
        /// </summary>
        public static Coping ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur) { return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<CopingListe, Coping>(stamm, datum, signatur); }
        public static bool istDatensatzVorhanden(int patNum, DateTime datum) { return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<CopingListe, Coping>(patNum, datum); }
        public static void speichereDatensatz(Coping datensatz) { DatenbehaelterUntersuchungsdaten.speichereDatensatz<CopingListe, Coping>(datensatz); }
        /// <summary>
        /// Changing the date also calls KickCovid.aendereUntersuchungsdatum with a new KickCovid
        /// that carries this record's patient number, new examination date and datumOriginal, so
        /// the same date change is requested for the KickCovid data.
        /// </summary>
        public static void aendereUntersuchungsdatum(Coping datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<CopingListe, Coping>(datensatz);
            KickCovid.aendereUntersuchungsdatum(new KickCovid() { patnummer = datensatz.patnummer, untersuchungsdatum = datensatz.untersuchungsdatum, datumOriginal = datensatz.datumOriginal});
        }

        #endregion

        #endregion
    }
}
