/*
 * Holds one patient's coronary heart disease examination record: family history, angina and
 * infarct, disease grade and therapy, ergometry and echocardiography findings. Each option value
 * has a typed property for editing and a string twin marked DataMember. The twin stores the option
 * through holeAuswahlSpeicherWert and parses it back with holeOption, so loading passes through
 * the typed setters and their side effects. The infarct date lives only in a FuzzyDatum that
 * combines a date with an accuracy. Static members hand loading, saving, existence checks and date
 * changes to DatenbehaelterUntersuchungsdaten with HerzListe, and the arztbrief methods turn
 * stored codes into letter text.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Klassen;
using QuaroVio.Allgemein.Logging;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.KHK;
using QuaroVio.Daten.Datenstrukturen.DatenbankAbfrageSchnittstelle;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.ScriptEngine;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Konstanten.SystemDateien;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenAllgemein;
using QuaroVio.Allgemein.Auflistungen.Sprachschluessel.ClsSprachschluessel;
using DatenbankAbfrage = QuaroVio.Daten.Datenstrukturen.DatenbankAbfrageSchnittstelle.DatenbankAbfrage;
using FehlerbehandlungAllgemein = QuaroVio.Allgemein.Fehlerbehandlung.Allgemein;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListe(typeof(HerzListe))]
    [Woerterbucheintrag("wbHerz")]
    [Vektor("vktHerz")]
    [DatenVonPatient]
    public class Herz : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Read once from the language files when the type is first used; the bezeichnungTabelle
        /// override returns this value for every instance.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblKoronareHerzkrankheit");
        public static string ProzedurDatenLaden = "datenzugriff";

        #region Variablendeklarationen

        /// <summary>
        /// Backing fields for the properties below. Only some of the setters raise
        /// HinweisEigenschaftGeaendert, so changes to the others produce no change notification.
        /// </summary>
        private JaNein _familieDiabetes;
        private JaNein _familieHypertonie;
        private JaNein _familieHerz;
        private JaNein _familieInsult;
        private JaNein _anginaPectoris;
        private JaNein _herzinfarkt;
        /// <summary>
        /// Written by the herzinfarktDatum setter, but its getter reads from
        /// _herzinfarktFuzzyDatum, so this field is never what callers get back.
        /// </summary>
        private DateTime? _herzinfarktDatum;
        private AuflistungenAllgemein.artFuzzyDatum _herzinfarktDatumFuzzy;
        /// <summary>
        /// The single stored form of the infarct date and its accuracy; herzinfarktDatum and
        /// herzinfarktDatumFuzzy both read from it and rebuild it.
        /// </summary>
        private FuzzyDatum _herzinfarktFuzzyDatum;
        private GradKHK _gradKHK;
        private TherapieKHK _therapieKHK;
        private int _anzahlStentsGesamt;
        private int _maximaleBelastung;
        private int _ergometrieDauer;
        private JaNein _ischaeminachweis;
        private int _ergometrieBlutdruckSystolisch;
        private int _ergometrieBlutdruckDiastolisch;
        private int _ergometriePuls;
        private EchokardiographieKHK _lvFunktionSystolisch;
        private JaNein _lvHypertrophie;
        private JaNein _wandbewegungsstoerung;
        private JaNein _aneurysma;

        #endregion

        /// <summary>
        /// The serialized twin casts the typed option to AuswahlOption to get its storage value. On
        /// set, it parses with JaNein.holeOption and assigns through familieDiabetes, so a loaded
        /// value also raises the change notification. The same pattern repeats for every Srl
        /// property below.
        /// </summary>
        [DataMember(Name="fam_diab")]
        [Woerterbucheintrag("wbFamilieAnamnese", "wbDiabetes", artWoerterbuchErsetzung.medikation)]
        public string familieDiabetesSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) familieDiabetes); } set { familieDiabetes = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbFamilieAnamnese", "wbDiabetes", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNein familieDiabetes { get { return _familieDiabetes; } set { _familieDiabetes = value; HinweisEigenschaftGeaendert("familieDiabetes"); }}

        [DataMember(Name="fam_hyper")]
        [Woerterbucheintrag("wbFamilieAnamnese", "wbHypertonus", artWoerterbuchErsetzung.medikation)]
        public string familieHypertonieSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) familieHypertonie); } set { familieHypertonie = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbFamilieAnamnese", "wbHypertonus", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNein familieHypertonie { get { return _familieHypertonie; } set { _familieHypertonie = value; HinweisEigenschaftGeaendert("familieHypertonie"); }}

        [DataMember(Name="fam_koron")]
        [Woerterbucheintrag("wbFamilieAnamnese", "wbKoronareHerzerkrankungMyokardinfarkt", artWoerterbuchErsetzung.medikation)]
        public string familieHerzSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) familieHerz); } set { familieHerz = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbFamilieAnamnese", "wbKoronareHerzerkrankungMyokardinfarkt", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNein familieHerz { get { return _familieHerz; } set { _familieHerz = value; HinweisEigenschaftGeaendert("familieHerz"); }}

        [DataMember(Name="fam_schlag")]
        [Woerterbucheintrag("wbFamilieAnamnese", "wbSchlaganfall", artWoerterbuchErsetzung.medikation)]
        public string familieInsultSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) familieInsult); } set { familieInsult = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbFamilieAnamnese", "wbSchlaganfall", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNein familieInsult { get { return _familieInsult; } set { _familieInsult = value; HinweisEigenschaftGeaendert("familieInsult"); }}

        [DataMember(Name="angina")]
        [Woerterbucheintrag("wbAnginaPectoris")]
        public string anginaPectorisSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) anginaPectoris); } set { anginaPectoris = JaNein.holeOption(value); }}

        /// <summary>
        /// Unlike the family-history properties, this setter raises no change notification.
        /// </summary>
        [Woerterbucheintrag("wbAnginaPectoris")]
        [VomBenutzerAenderbar]
        public JaNein anginaPectoris { get { return _anginaPectoris; } set { _anginaPectoris = value; }}

        [DataMember(Name="herzinfark")]
        [Woerterbucheintrag("wbHerzinfarkt")]
        public string herzinfarktSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) herzinfarkt); } set { herzinfarkt = JaNein.holeOption(value); }}

        /// <summary>
        /// Any value other than yes clears the infarct date by assigning null through
        /// herzinfarktFuzzyDatum. That setter validates first, so the date is only removed if
        /// validiereDatumPatientenbezogen accepts null.
        /// </summary>
        [Woerterbucheintrag("wbHerzinfarkt")]
        [VomBenutzerAenderbar]
        public JaNein herzinfarkt { get { return _herzinfarkt; } set { _herzinfarkt = value; if(!JaNein.istWertJa(value)) { herzinfarktFuzzyDatum = null; } }}

        /// <summary>
        /// String form of the infarct date, converted by Umrechner in both directions. On set, it
        /// writes through herzinfarktDatum, so the current accuracy is kept.
        /// </summary>
        [DataMember(Name="herz_datum")]
        [Woerterbucheintrag("wbHerzinfarkt", "wbAmZeit", artWoerterbuchErsetzung.medikation)]
        public string herzinfarktDat { get { return QuaroVio.Allgemein.Funktionen.Umrechner.holeDatum(herzinfarktDatum); } set { herzinfarktDatum = QuaroVio.Allgemein.Funktionen.Umrechner.setzeDatum(value); }}

        /// <summary>
        /// The getter extracts the date from the FuzzyDatum. The setter builds a new FuzzyDatum
        /// from the current accuracy and the new date. Each setter reads the other part back from
        /// the current FuzzyDatum, so date and accuracy can arrive in either order and both end up
        /// combined, provided validation accepts each intermediate value.
        /// </summary>
        [Woerterbucheintrag("wbHerzinfarkt", "wbAmZeit", artWoerterbuchErsetzung.medikation)]
        public DateTime? herzinfarktDatum { get { return QuaroVio.Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeDatum(herzinfarktFuzzyDatum); } set { _herzinfarktDatum = value; HinweisEigenschaftGeaendert("herzinfarktDatum"); herzinfarktFuzzyDatum = new FuzzyDatum(herzinfarktDatumFuzzy, value); }}

        /// <summary>
        /// The accuracy is serialized as the enum member's language-file value and parsed back with
        /// FuzzyDatum.ladeArtFuzzy.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitDatumHerzinfarkt")]
        [DataMember(Name="herzfuz")]
        public string herzinfarktDatumFuzzySrl { get { return SprachDateien.ladeEnumMemberWert(herzinfarktDatumFuzzy); } set { herzinfarktDatumFuzzy = QuaroVio.Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeArtFuzzy(value); } }

        /// <summary>
        /// Reads the accuracy from the stored FuzzyDatum. Setting it rebuilds the FuzzyDatum with
        /// the date currently held there.
        /// </summary>
        [Woerterbucheintrag("wbGenauigkeitDatumHerzinfarkt")]
        public AuflistungenAllgemein.artFuzzyDatum herzinfarktDatumFuzzy { get { return QuaroVio.Daten.Allgemein.BasisKlassen.FuzzyDatum.ladeArtFuzzy(herzinfarktFuzzyDatum); } set { _herzinfarktDatumFuzzy = value; herzinfarktFuzzyDatum = new FuzzyDatum(value, herzinfarktDatum); }}

        [VomBenutzerAenderbar]
        public QuaroVio.Daten.Allgemein.BasisKlassen.FuzzyDatum herzinfarktFuzzyDatum 
        { 
            get { return _herzinfarktFuzzyDatum; }
            set
            {
                // An invalid date is dropped and the previous value kept, yet the notification
                // below still fires. A bound view therefore rereads and shows the old value.
                if (validiereDatumPatientenbezogen(value)) { _herzinfarktFuzzyDatum = value; }
                HinweisEigenschaftGeaendert("herzinfarktFuzzyDatum");
            }
        }

        [DataMember(Name="grad_khk")]
        [Woerterbucheintrag("wbKoronareHerzkrankheitGrad")]
        public string gradKHKSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) gradKHK); } set { gradKHK = QuaroVio.Daten.AuswahlOptionen.Klassen.KHK.GradKHK.holeOption(value); }}

        [Woerterbucheintrag("wbKoronareHerzkrankheitGrad")]
        [VomBenutzerAenderbar]
        public GradKHK gradKHK { get { return _gradKHK; } set { _gradKHK = value; }}

        [DataMember(Name="ther_khk")]
        [Woerterbucheintrag("wbKoronareHerzkrankheitTherapie")]
        public string therapieKHKSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) therapieKHK); } set { therapieKHK = QuaroVio.Daten.AuswahlOptionen.Klassen.KHK.TherapieKHK.holeOption(value); }}

        /// <summary>
        /// Leaving stent therapy resets the stent count. For example, switching from a stent option
        /// with 3 stents to another therapy sets anzahlStentsGesamt to 0, which raises its own
        /// notification. DataContractSerializer reads members alphabetically by default, so
        /// ther_khk is read before ther_stent and a stored count survives loading.
        /// </summary>
        [Woerterbucheintrag("wbKoronareHerzkrankheitTherapie")]
        [VomBenutzerAenderbar]
        public TherapieKHK therapieKHK { get { return _therapieKHK; } set { _therapieKHK = value; HinweisEigenschaftGeaendert("therapieKHK"); if(!TherapieKHK.istStent(value)) { anzahlStentsGesamt = 0; } }}

        /// <summary>
        /// Stored as a plain int with no Srl twin and no range check, so any value, including
        /// negatives, is accepted.
        /// </summary>
        [DataMember(Name="ther_stent")]
        [Woerterbucheintrag("wbStentsAnzahlGesamt")]
        [VomBenutzerAenderbar]
        public int anzahlStentsGesamt { get { return _anzahlStentsGesamt; } set { _anzahlStentsGesamt = value; HinweisEigenschaftGeaendert("anzahlStentsGesamt"); }}

        /// <summary>
        /// Plain int with no validation; the annotation attribute only adds a unit label in
        /// brackets to the dictionary text.
        /// </summary>
        [Woerterbucheintrag("wbErgometrie", "wbBelastungMaximal", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name="ergo_maxbe")]
        [AnmerkungenWoerterbucheintrag("wbWattProSekundeKurz", artAnmerkungWoerterbuchErsetzung.klammer)]
        [VomBenutzerAenderbar]
        public int maximaleBelastung { get { return _maximaleBelastung; } set { _maximaleBelastung = value; }}

        [Woerterbucheintrag("wbErgometrie", "wbDauer", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name="ergo_zeit")]
        [AnmerkungenWoerterbucheintrag("wbSekundenKurz", artAnmerkungWoerterbuchErsetzung.klammer)]
        [VomBenutzerAenderbar]
        public int ergometrieDauer { get { return _ergometrieDauer; } set { _ergometrieDauer = value; }}

        [Woerterbucheintrag("wbErgometrie", "wbIschaemienachweis", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name="ergo_ischa")]
        public string ischaeminachweisSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) ischaeminachweis); } set { ischaeminachweis = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbErgometrie", "wbIschaemienachweis", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public JaNein ischaeminachweis { get { return _ischaeminachweis; } set { _ischaeminachweis = value; }}
        
        /// <summary>
        /// Accepted only if validiereBlutdruckSystolisch approves it together with the current
        /// diastolic value. A rejected value is dropped silently, with no notification. By default
        /// ergo_rrdia is read before ergo_rrsys, so during loading the diastolic value is checked
        /// against whatever systolic value the object already holds.
        /// </summary>
        [DataMember(Name="ergo_rrsys")]
        [Woerterbucheintrag("wbBlutdruckUnterMaximalerBelastung", "wbSystolisch", artWoerterbuchErsetzung.medikation)]
        [VomBenutzerAenderbar]
        public int ergometrieBlutdruckSystolisch { get { return _ergometrieBlutdruckSystolisch; } set { if(validiereBlutdruckSystolisch(value, ergometrieBlutdruckDiastolisch)) { _ergometrieBlutdruckSystolisch = value; } }}
        
        /// <summary>
        /// Mirror of the systolic setter: the new diastolic value is checked against the current
        /// systolic value and kept only if validiereBlutdruckDiastolisch approves.
        /// </summary>
        [Woerterbucheintrag("wbBlutdruckUnterMaximalerBelastung", "wbDiastolisch", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name="ergo_rrdia")]
        [VomBenutzerAenderbar]
        public int ergometrieBlutdruckDiastolisch { get { return _ergometrieBlutdruckDiastolisch; } set { if(validiereBlutdruckDiastolisch(ergometrieBlutdruckSystolisch, value)) { _ergometrieBlutdruckDiastolisch = value; } }}
        
        [Woerterbucheintrag("wbBlutdruckUnterMaximalerBelastung", "wbPuls", artWoerterbuchErsetzung.medikation)]
        [DataMember(Name="ergo_puls")]
        [VomBenutzerAenderbar]
        public int ergometriePuls { get { return _ergometriePuls; } set { _ergometriePuls = value; }}
        
        /// <summary>
        /// Parsed with EchokardiographieKHK.holeOption, so the stored code must match that option
        /// set rather than JaNein.
        /// </summary>
        [DataMember(Name="echo_syst")]
        [Woerterbucheintrag("wbLinksventrikulaereFunktionSystolische")]
        public string lvFunktionSystolischSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) lvFunktionSystolisch); } set { lvFunktionSystolisch = QuaroVio.Daten.AuswahlOptionen.Klassen.KHK.EchokardiographieKHK.holeOption(value); }}

        [Woerterbucheintrag("wbLinksventrikulaereFunktionSystolische")]
        [VomBenutzerAenderbar]
        public EchokardiographieKHK lvFunktionSystolisch { get { return _lvFunktionSystolisch; } set { _lvFunktionSystolisch = value; }}
        
        [DataMember(Name="echo_hyp")]
        [Woerterbucheintrag("wbLinksventrikulaereHyperthrophie")]
        public string lvHypertrophieSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) lvHypertrophie); } set { lvHypertrophie = JaNein.holeOption(value); }}

        /// <summary>
        /// This typed property carries only VomBenutzerAenderbar, without the Woerterbucheintrag
        /// that its Srl twin and the other typed properties have.
        /// </summary>
        [VomBenutzerAenderbar]
        public JaNein lvHypertrophie { get { return _lvHypertrophie; } set { _lvHypertrophie = value; }}
        
        [DataMember(Name="echo_wand")]
        [Woerterbucheintrag("wbWandbewegungsstoerung")]
        public string wandbewegungsstoerungSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) wandbewegungsstoerung); } set { wandbewegungsstoerung = JaNein.holeOption(value); }}

        [Woerterbucheintrag("wbWandbewegungsstoerung")]
        [VomBenutzerAenderbar]
        public JaNein wandbewegungsstoerung { get { return _wandbewegungsstoerung; } set { _wandbewegungsstoerung = value; }}
        
        [DataMember(Name="echo_aneu")]
        [Woerterbucheintrag("wbAneurysma")]
        public string aneurysmaSrl { get { return QuaroVio.Daten.AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert((AuswahlOption) aneurysma); } set { aneurysma = JaNein.holeOption(value); }}
        
        [Woerterbucheintrag("wbAneurysma")]
        [VomBenutzerAenderbar]
        public JaNein aneurysma { get { return _aneurysma; } set { _aneurysma = value; }}

        /// <summary>
        /// Fixed overrides of base-class hooks; KopierenNichtErlaubt is applied to each of them.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging { get { return true; } }
        
        /// <summary>
        /// Returns the BEZEICHNUNGXMLALIAS constant for every instance.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias { get { return BEZEICHNUNGXMLALIAS; } }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle { get { return _bezeichnungTabelle; } }

        /// <summary>
        /// Leaves every field at its default. Options stay null and numbers stay 0 until set or
        /// loaded, because setzeStandardwerte assigns nothing here.
        /// </summary>
        public Herz()
        {

        }

        /// <summary>
        /// Sets only the record key, patient number and examination date, through base-class
        /// members; all findings keep their defaults.
        /// </summary>
        public Herz(int patNum, DateTime untersdat)
        {
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
        }
        
        /// <summary>
        /// Letter helper: the parameter is the stored yes/no code. Exactly "j" yields the localized
        /// text; any other input, including null, yields an empty value. The four methods below
        /// follow the same rule, each with its own text key.
        /// </summary>
        public FeldDefinition arztbriefWertVorhanden(string parameter)
        {
            var wert = "";
            if(parameter == "j")
            {
                wert = SprachDateien.ladeZeichenKetten("wbVorhanden");
            }
            return new FeldDefinition() { wert = wert };
        }

        public FeldDefinition arztbriefDiabetes(string parameter)
        {
            var wert = "";
            if(parameter == "j")
            {
                wert = SprachDateien.ladeZeichenKetten("wbDiabetes");
            }
            return new FeldDefinition() { wert = wert };
        }
        
        public FeldDefinition arztbriefHypertonie(string parameter)
        {
            var wert = "";
            if(parameter == "j")
            {
                wert = SprachDateien.ladeZeichenKetten("wbHypertonie");
            }
            return new FeldDefinition() { wert = wert };
        }
        
        public FeldDefinition khkArztbrief(string parameter)
        {
            var wert = "";
            if(parameter == "j")
            {
                wert = SprachDateien.ladeZeichenKetten("wbKoronareHerzkrankheit");
            }
            return new FeldDefinition() { wert = wert };
        }
        
        public FeldDefinition schlaganfallArztbrief(string parameter)
        {
            var wert = "";
            if(parameter == "j")
            {
                wert = SprachDateien.ladeZeichenKetten("wbSchlaganfall");
            }
            return new FeldDefinition() { wert = wert };
        }

        /// <summary>
        /// Any non-empty code is parsed as a GradKHK option and turned into its long text; null or
        /// empty gives an empty value. The therapy and echocardiography helpers below work the same
        /// way with their own option types.
        /// </summary>
        public FeldDefinition arztbriefGradKHK(string parameter)
        {
            var wert = "";
            if(!string.IsNullOrEmpty(parameter))
            {
                wert = AuswahlOption.holeAuswahlOptionLang(GradKHK.holeOption(parameter));
            }
            return new FeldDefinition() { wert = wert };
        }
        
        public FeldDefinition arztbriefTherapieKHK(string parameter)
        {
            var wert = "";
            if(!string.IsNullOrEmpty(parameter))
            {
                wert = AuswahlOption.holeAuswahlOptionLang(TherapieKHK.holeOption(parameter));
            }
            return new FeldDefinition() { wert = wert };
        }

        public FeldDefinition arztbriefEchokardiographieKHK(string parameter)
        {
            var wert = "";
            if(!string.IsNullOrEmpty(parameter))
            {
                wert = AuswahlOption.holeAuswahlOptionLang(EchokardiographieKHK.holeOption(parameter));
            }
            return new FeldDefinition() { wert = wert };
        }

        
        #region Übertragung Familienanamnese in neue Untersuchung

        /// <summary>
        /// Sets all four family-history answers to the JaNein no option, passing the same instance
        /// four times.
        /// </summary>
        public void setzeFamilienanamneseKeineEreignisse()
        {
            
            var keinEreignis = JaNein.holeOptionNein();
            setzeFamilienAnamnese(keinEreignis, keinEreignis, keinEreignis, keinEreignis);
        }
        
        /// <summary>
        /// The argument must be a Herz; any other BasisUntersuchungsdatenPatient makes the cast
        /// throw InvalidCastException. The arguments are passed positionally, so their order must
        /// match setzeFamilienAnamnese: diabetes, heart, hypertension, stroke.
        /// </summary>
        public void uebernehmeFamilienanamneseFruehereUntersuchung(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            var datenVergangenheit = (Herz) datenUebernahme;
            setzeFamilienAnamnese(datenVergangenheit.familieDiabetes, datenVergangenheit.familieHerz, 
                datenVergangenheit.familieHypertonie, datenVergangenheit.familieInsult);
        }

        /// <summary>
        /// Assigns through the public properties, so each of the four values raises its change
        /// notification.
        /// </summary>
        private void setzeFamilienAnamnese(JaNein p1, JaNein p2, JaNein p3, JaNein p4)
        {
            familieDiabetes = p1;
            familieHerz = p2;
            familieHypertonie = p3;
            familieInsult = p4;
        }
        #endregion

        /// <summary>
        /// Intentionally assigns nothing, so a new record keeps all field defaults.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            
        }

        /// <summary>
        /// Loading is delegated to the generic container, with HerzListe as the list type and Herz
        /// as the record type.
        /// </summary>
        public static Herz ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<HerzListe, Herz>(stamm, datum, signatur);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<HerzListe, Herz>(patNum, datum);
        }
        
        #region Termine

        public static TerminListe ladeDaten(int patNum)
        {
            // The handler is a shared static field on Termin. It must be set to the heart variant
            // before loading, and it replaces whatever handler another sub-form set earlier.
            Termin._handlerTerminUntermaske = Termin.setzeHerz;
            // "uebernahmeKHK" is passed to the container as the key for this sub-form's
            // appointments.
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<HerzListe, Herz>(patNum, "uebernahmeKHK");
        }
        #endregion

        public static void speichereDatensatz(Herz datensatz)
        {
            // Saving is delegated with the same HerzListe/Herz pairing used for loading.
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<HerzListe, Herz>(datensatz);
        }

        public static void aendereUntersuchungsdatum(Herz datensatz)
        {
            // Delegates the date change to the container; the record's untersuchungsdatum is the
            // value passed on.
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<HerzListe, Herz>(datensatz);
        }
    }
}
