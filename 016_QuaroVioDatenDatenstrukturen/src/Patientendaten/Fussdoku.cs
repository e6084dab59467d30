/*
 * Holds one foot examination record for a patient and examination date, pairing many typed
 * properties with an integer "Srl" or string "Dat" member that carries their serialized form. Srl
 * getters ask the option class for the current option's stored number, and Srl setters look the
 * option up again from that number's decimal string, so written values pass through the typed
 * setters and their side effects. When validierungErlaubt is set, some setters clear dependent
 * fields, and clearing a photo flag with a photo attached asks the user first. Static methods pass
 * loading, existence checks, saving and date changes to the data container.
 */
using System;
using System.Linq;
using System.Data;

using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Auflistungen;

using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.AuswahlOptionen.Klassen.FussdokuDdg;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Klasse die die Fußdokumentation definiert
    /// </summary>
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [DatenVonPatient]
    [KlassenListe(typeof(FussdokuListe))]
    [Vektor("vktFuss")]
    [Woerterbucheintrag("wbFussdokumentationNachDDG")]

    public class Fussdoku : BasisUntersuchungsdatenPatient
    {
        /// <summary>
        /// Backing fields for the properties below. Plain properties read and write one field each;
        /// the Srl, Dat, Kurz, Bericht and fotoID members hold no state of their own and compute
        /// their values from these fields on every access, so changing a field's type means
        /// updating the matching conversion member as well.
        /// </summary>
        private string _hausarzt;
        private string _ueberweisenderArzt;
        /// <summary>
        /// Kept as bool; keineFussLaesionenSrl exposes it as an integer through Umrechner, and that
        /// setter goes through the public property, so the clearing rule on fussLaesionen also
        /// applies to values written in integer form.
        /// </summary>
        private bool _keineFussLaesionen;
        private bool _keineFussOperationen;
        /// <summary>
        /// Has no initializer, so fussOperationen returns null on a new object, whereas the lesion
        /// text further down starts as an empty string; the empty string only appears here once
        /// keineFussOperationen clears it.
        /// </summary>
        private string _fussOperationen;
        /// <summary>
        /// Fields typed with the Fussdoku option classes hold selection objects, not numbers; the
        /// stored number exists only in the matching Srl property, which asks the option class for
        /// it on each read.
        /// </summary>
        private FussdokuJaNein _antibiotischeVorbehandlung;
        /// <summary>
        /// Free text attached to the antibiotic pretreatment answer; its setter stores without a
        /// change notification, and nothing clears it when the answer changes.
        /// </summary>
        private string _antibiotischeVorbehandlungZusatz;
        private FussdokuMRSA _mrsa;
        private FussdokuSchuhversorgung _schuhversorgungArt;
        private FussdokuSchuheNeu _schuhversorgungNeu;
        private FussdokuVersorgung _schuhversorgungSuffizienz;
        private FussdokuPAVK _pavk;
        private FussdokuJaNein _kritischeIschaemie;
        /// <summary>
        /// Bypass texts are stored as typed and carry their DataMember directly on the string
        /// property, so there is no Srl conversion in between; the default is null.
        /// </summary>
        private string _bypassRechts;
        private string _bypassLinks;
        /// <summary>
        /// JaNeinKeineAngabe fields hold the three-way answers used for most side-specific
        /// findings; each has a right and a left field and an Srl pair that converts through
        /// JaNeinKeineAngabe.
        /// </summary>
        private JaNeinKeineAngabe _ptaRechts;
        private JaNeinKeineAngabe _ptaLinks;
        private JaNeinKeineAngabe _pulsstatusArteriaFemoralisRechts;
        private JaNeinKeineAngabe _pulsstatusArteriaFemoralisLinks;
        private JaNeinKeineAngabe _pulsstatusArteriaPopliteaRechts;
        private JaNeinKeineAngabe _pulsstatusArteriaPopliteaLinks;
        private JaNeinKeineAngabe _pulsstatusArteriaDorsalisRechts;
        private JaNeinKeineAngabe _pulsstatusArteriaDorsalisLinks;
        private JaNeinKeineAngabe _pulsstatusArteriaTibialisRechts;
        private JaNeinKeineAngabe _pulsstatusArteriaTibialisLinks;
        private JaNeinKeineAngabe _ruheschmerzenRechts;
        private JaNeinKeineAngabe _ruheschmerzenLinks;
        private JaNeinKeineAngabe _kritischeIschaemieRechts;
        private JaNeinKeineAngabe _kritischeIschaemieLinks;
        private string _angiologiePulsstatusSonstiges;
        /// <summary>
        /// Null means no Doppler/Duplex date; the string member dopplerDuplexDat converts to and
        /// from this value through Umrechner, and that string is what the DataMember carries.
        /// </summary>
        private DateTime? _dopplerDuplexDatum;
        private JaNeinKeineAngabe _dopplerSonoAuffaelligRechts;
        private JaNeinKeineAngabe _dopplerSonoAuffaelligLinks;
        /// <summary>
        /// Occlusion pressures are ints defaulting to 0, written straight through their own
        /// DataMember; no range check or conversion is applied, and an int has no empty state, so
        /// an unset pressure reads as 0.
        /// </summary>
        private int _verschlussdruckArteriaBrachialisRechts;
        private int _verschlussdruckArteriaBrachialisLinks;
        private int _verschlussdruckArteriaPopliteaRechts;
        private int _verschlussdruckArteriaPopliteaLinks;
        private int _verschlussdruckArteriaDorsalisRechts;
        private int _verschlussdruckArteriaDorsalisLinks;
        private int _verschlussdruckArteriaTibialisRechts;
        private int _verschlussdruckArteriaTibialisLinks;
        private int _verschlussdruckArteriaFibularisRechts;
        private int _verschlussdruckArteriaFibularisLinks;
        /// <summary>
        /// Flow profiles are free strings per artery and side, default null, stored without
        /// conversion or notification.
        /// </summary>
        private string _stroemungsprofilArteriaBrachialisRechts;
        private string _stroemungsprofilArteriaBrachialisLinks;
        private string _stroemungsprofilArteriaPopliteaRechts;
        private string _stroemungsprofilArteriaPopliteaLinks;
        private string _stroemungsprofilArteriaDorsalisRechts;
        private string _stroemungsprofilArteriaDorsalisLinks;
        private string _stroemungsprofilArteriaTibialisRechts;
        private string _stroemungsprofilArteriaTibialisLinks;
        private string _stroemungsprofilArteriaFibularisRechts;
        private string _stroemungsprofilArteriaFibularisLinks;
        /// <summary>
        /// Doppler sound categories per side use FussdokuDopplerGeraeusch; the numeric DLCM
        /// readings beside them are separate ints, and nothing in this class links the two.
        /// </summary>
        private FussdokuDopplerGeraeusch _dopplergeraeuschRechts;
        private FussdokuDopplerGeraeusch _dopplergeraeuschLinks;
        private int _dopplergeraeuschDlcmRechts;
        private int _dopplergeraeuschDlcmLinks;
        private string _dopplerSonstiges;
        /// <summary>
        /// Selects the CVI grading scale: the CVI Srl getters and the Kurz members read the Hach
        /// fields when FussdokuCVIArt.istHach reports true for this value, and the Widmer fields
        /// otherwise.
        /// </summary>
        private FussdokuCVIArt _cviArt;
        /// <summary>
        /// Each side keeps a Widmer and a Hach grade at the same time; the CVI Srl setters write
        /// the same stored number into both, and only the scale chosen by _cviArt is read back
        /// through Srl and Kurz.
        /// </summary>
        private FussdokuCVIWidmer _cviRechtsWidmer;
        private FussdokuCVIHach _cviRechtsHach;
        private FussdokuCVIWidmer _cviLinksWidmer;
        private FussdokuCVIHach _cviLinksHach;
        private string _ptsRechts;
        private string _ptsLinks;
        /// <summary>
        /// Nullable date of the foot findings; pruefeObEigenschaftBefuellt handles this property
        /// specially and hands the value to pruefeObNullableDatumBefuellt.
        /// </summary>
        private DateTime? _fussbefundDatum;
        /// <summary>
        /// Plain bool with an Srl wrapper like _keineFussLaesionen, but its setter has no clearing
        /// step and no notification attached.
        /// </summary>
        private bool _laesionKeine;
        /// <summary>
        /// Lesion age, recurrence and recurrence-free time are ints defaulting to 0; of these three
        /// properties only the recurrence-free time lacks PruefeFuesseUntersucht, so
        /// pruefeFuesseUntersucht ignores it.
        /// </summary>
        private int _laesionsalter;
        private int _rezidiv;
        private int _rezidivfreieZeit;
        private string _laesionAusloeser;
        /// <summary>
        /// Integer photo flag for the right foot; pruefeFotoWertAendern reads it as a bool through
        /// Umrechner.intToBool, and the fotoRechts setter stores a new value only when that check
        /// lets it.
        /// </summary>
        private int _fotoRechts;
        /// <summary>
        /// Photo path text; it is independent of the photo record and of the flag, and nothing in
        /// this class updates it when a photo is assigned or removed.
        /// </summary>
        private string _fotoPfadRechts;
        /// <summary>
        /// Right-foot photo record; null means none is assigned, in which case fotoIDRechts and
        /// holeFotoID report 0. Assigning it also makes the setter load the image through
        /// ladeBilddatei.
        /// </summary>
        private Fotodokumentation _fotodokumentationRechts;
        private int _fotoLinks;
        private string _fotoPfadLinks;
        private Fotodokumentation _fotodokumentationLinks;
        private FussdokuWundheilung _wundheilungsstadiumRechts;
        private FussdokuWundheilung _wundheilungsstadiumLinks;
        private FussdokuWagnerArmstrong _wagnerarmstrongRechts;
        private FussdokuWagnerArmstrong _wagnerarmstrongLinks;
        private PEDISPerfusion _pedisPerfusionRechts;
        private PEDISPerfusion _pedisPerfusionLinks;
        /// <summary>
        /// PEDIS extent is an int with a direct DataMember, while the other four PEDIS parts are
        /// option objects converted through their Srl properties.
        /// </summary>
        private int _pedisExtentRechts;
        private int _pedisExtentLinks;
        private PEDISDepth _pedisDepthRechts;
        private PEDISDepth _pedisDepthLinks;
        private PEDISInfection _pedisInfectionRechts;
        private PEDISInfection _pedisInfectionLinks;
        private PEDISSensation _pedisSensationRechts;
        private PEDISSensation _pedisSensationLinks;
        /// <summary>
        /// The DOAP answer gates the same side's Sanders and Levin fields: when validierungErlaubt
        /// is set and JaNeinKeineAngabe.istWertJa does not report the new answer as yes, both are
        /// set to null.
        /// </summary>
        private JaNeinKeineAngabe _doapRechts;
        private JaNeinKeineAngabe _doapLinks;
        /// <summary>
        /// Can become null through the DOAP setters, so after such a reset the Srl getters pass a
        /// null option to the FussdokuSanders and FussdokuLevin helpers.
        /// </summary>
        private FussdokuSanders _sandersRechts;
        private FussdokuSanders _sandersLinks;
        private FussdokuLevin _levinRechts;
        private FussdokuLevin _levinLinks;
        /// <summary>
        /// Stored as int and exposed directly, unlike the bool-plus-Srl pattern of
        /// _keineFussLaesionen and _laesionKeine; setting it changes no other field.
        /// </summary>
        private int _deformitaetenKeine;
        private JaNeinKeineAngabe _halluxValgusRechts;
        private JaNeinKeineAngabe _halluxValgusLinks;
        private JaNeinKeineAngabe _krallenHammeReiterZehenRechts;
        private JaNeinKeineAngabe _krallenHammerReiterZehenLinks;
        private string _deformitaetenSonstigeRechts;
        private string _deformitaetenSonstigeLinks;
        /// <summary>
        /// PNP option object; pnpBericht reinterprets its stored number as a FussdokuJaNein option
        /// for the report.
        /// </summary>
        private FussdokuePNP _pnp;
        /// <summary>
        /// Vibration readings are free strings per site and side; unlike the bypass or flow profile
        /// texts, their properties carry no ZeichenkettenKonvertierung attribute.
        /// </summary>
        private string _vibrationD1Rechts;
        private string _vibrationD1Links;
        private string _vibrationMallRechts;
        private string _vibrationMallLinks;
        private string _vibrationTibRechts;
        private string _vibrationTibLinks;
        /// <summary>
        /// ASR and PSR fields share the FussdokuReflex option class and each is converted through
        /// its own Srl property.
        /// </summary>
        private FussdokuReflex _asrRechts;
        private FussdokuReflex _asrLinks;
        private FussdokuReflex _psrRechts;
        private FussdokuReflex _psrLinks;
        /// <summary>
        /// Monofilament findings for the mfk1, mfk5 and d1 sites use JaNeinKeineAngabe per side,
        /// each with its own Srl pair.
        /// </summary>
        private JaNeinKeineAngabe _mfk1Rechts;
        private JaNeinKeineAngabe _mfk1Links;
        private JaNeinKeineAngabe _mfk5Rechts;
        private JaNeinKeineAngabe _mfk5Links;
        private JaNeinKeineAngabe _d1Rechts;
        private JaNeinKeineAngabe _d1Links;
        private string _neurologieSonstiges;
        /// <summary>
        /// These four strings start as empty strings. Because _fussLaesionen and
        /// _fussLaesionenMakroangiopathie are both empty on a new object,
        /// pruefeObDatenEingetragenFussLaesionen compares "" with "" and reports no lesion entry
        /// until one of them changes.
        /// </summary>
        private string _fussLaesionen = "";
        private string _fussLaesionenMakroangiopathie = "";
        private string _schuhversorgungInsuffizienzZusatz = "";
        private string _diagnosen = "";

        /// <summary>
        /// Hausarzt des Patienten
        /// </summary>
        [DataMember(Name = "hausarzt")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHausarzt")]
        public string hausarzt
        {
            // Passthrough of the stored text; the DataMember sits on this string property itself,
            // so no conversion member is needed.
            get
            {
                return this._hausarzt;
            }
            // Stores the value and then raises HinweisEigenschaftGeaendert with the literal
            // property name; renaming the property without changing this string would announce the
            // old name.
            set
            {
                this._hausarzt = value;
                this.HinweisEigenschaftGeaendert("hausarzt");
            }
        }
        /// <summary>
        /// Überweisender Arzt
        /// </summary>
        [DataMember(Name = "ueberwarzt")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbArztUeberweisender")]
        public string ueberweisenderArzt
        {
            // Returns null until a value is assigned, since the backing field has no initializer.
            get
            {
                return this._ueberweisenderArzt;
            }
            // Same store-then-notify order as hausarzt, announced under the name
            // ueberweisenderArzt.
            set
            {
                this._ueberweisenderArzt = value;
                this.HinweisEigenschaftGeaendert("ueberweisenderArzt");
            }
        }
        /// <summary>
        /// Status der Variablen keineFussLaesionen in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "laesion")]
        [Woerterbucheintrag("wbFussLaesionenFruehereKeine")]
        public int keineFussLaesionenSrl
        {
            // Computed on each read from keineFussLaesionen through Umrechner.boolToInt; there is
            // no integer field to keep in sync.
            get {
                return Umrechner.boolToInt(this.keineFussLaesionen);
            }
            // Converts with Umrechner.intToBool and assigns the public property, not the field, so
            // the notification and the validierungErlaubt clearing rule run for values written
            // here as well.
            set {
                this.keineFussLaesionen = Umrechner.intToBool(value);
            }
        }
        /// <summary>
        /// Keine früheren Fußläsionen
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussLaesionenFruehereKeine")]
        public bool keineFussLaesionen
        {
            get
            {
                return this._keineFussLaesionen;
            }
            // The flag is stored and announced first; only afterwards, and only when
            // validierungErlaubt is set and the new value is true, is the lesion text emptied.
            // Setting the flag back to false leaves the text as it is and does not bring back an
            // earlier entry.
            set
            {
                this._keineFussLaesionen = value;
                this.HinweisEigenschaftGeaendert("keineFussLaesionen");
                // Example: validierungErlaubt is true, fussLaesionen holds "Zeh D2" and
                // keineFussLaesionen is set to true; fussLaesionen becomes "" and raises its own
                // notification. With validierungErlaubt false the text is kept.
                if (this.validierungErlaubt)
                    if (value)
                        this.fussLaesionen = "";
            }
        }
        /// <summary>
        /// Frühere Fußläsionen, bzw. Amputationen
        /// </summary>
        [DataMember(Name = "laesi_text")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussLaesionenFruehere")]
        [ZeichenkettenKonvertierung]
        public string fussLaesionen
        {
            // Returns the stored text; empty on a new object because of the field initializer, and
            // null only if null is assigned.
            get { return this._fussLaesionen; }
            // Stores and notifies without touching keineFussLaesionen; the dependency runs only
            // from the flag to the text, so entering text does not reset the flag.
            set {
                this._fussLaesionen = value;
                this.HinweisEigenschaftGeaendert("fussLaesionen");
            }
        }

        /// <summary>
        /// Bewertung Makroangiopathie aufgrund der frühe Fußläsionen, bzw. Amputationen
        /// </summary>
        public string fussLaesionenMakroangiopathie
        {
            // Has no DataMember attribute, so the data contract does not carry it; in this class
            // it serves as the comparison value that decides whether fussLaesionen counts as
            // filled.
            get
            {
                return this._fussLaesionenMakroangiopathie;
            }
            // Changing this value alone can flip the result of
            // pruefeObDatenEingetragenFussLaesionen, since that check compares the two texts
            // instead of testing fussLaesionen for emptiness.
            set
            {
                this._fussLaesionenMakroangiopathie = value;
                this.HinweisEigenschaftGeaendert("fussLaesionenMakroangiopathie");
            }
        }

        /// <summary>
        /// Status der Variablen keineFussOperationen in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "fuss_op")]
        [Woerterbucheintrag("wbFussOperationenKeine")]
        public int keineFussOperationenSrl
        {
            // Derived from keineFussOperationen through Umrechner.boolToInt each time it is read.
            get {
                return Umrechner.boolToInt(this.keineFussOperationen);
            }
            // Goes through the public keineFussOperationen setter, so a value written here can
            // empty fussOperationen when validierungErlaubt is set.
            set {
                this.keineFussOperationen = Umrechner.intToBool(value);
            }
        }
        /// <summary>
        /// Keine Operationen durchgeführt
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussOperationenKeine")]
        public bool keineFussOperationen
        {
            get
            {
                return this._keineFussOperationen;
            }
            // Stores and announces the flag, then, if validierungErlaubt is set and the flag is
            // true, empties the operations text through its setter. A false value leaves the text
            // unchanged.
            set
            {
                this._keineFussOperationen = value;
                this.HinweisEigenschaftGeaendert("keineFussOperationen");
                // Example: with validierungErlaubt true and fussOperationen still null, setting
                // the flag to true turns fussOperationen into "", so it is no longer null
                // afterwards.
                if (this.validierungErlaubt)
                    if (value)
                        this.fussOperationen = "";
            }
        }
        /// <summary>
        /// Auflistung bisheriger Operationen
        /// </summary>
        [DataMember(Name = "op_text")]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussOperationen")]
        [ZeichenkettenKonvertierung]
        public string fussOperationen
        {
            // Can return null: the backing field has no initializer and only becomes an empty
            // string when keineFussOperationen clears it.
            get {
                return this._fussOperationen;
            }
            // Stores and notifies; the property carries no PruefeFuesseUntersucht attribute, so
            // its content is not part of the pruefeFuesseUntersucht scan.
            set {
                this._fussOperationen = value;
                this.HinweisEigenschaftGeaendert("fussOperationen");
            }
        }

        /// <summary>
        /// Status der Variablen antibiotischeVorbehandlung in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "antibio")]
        [Woerterbucheintrag("wbAntibiotischeVorbehandlung")]
        public int antibiotischeVorbehandlungSrl
        {
            // The stored number is supplied by
            // FussdokuJaNein.holeAuswahlOptionSpeicherwertNumerisch for the current option; this
            // class keeps no number-to-option mapping of its own.
            get
            {
                return FussdokuJaNein.holeAuswahlOptionSpeicherwertNumerisch(antibiotischeVorbehandlung);
            }
            // The integer is formatted as its decimal string, for example 1 becomes "1", looked up
            // with FussdokuJaNein.holeOption, and assigned through the typed property so that the
            // change notification fires.
            set
            {
                this.antibiotischeVorbehandlung = FussdokuJaNein.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Antibiotische Vorbehandlung
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAntibiotischeVorbehandlung")]
        public FussdokuJaNein antibiotischeVorbehandlung
        {
            get
            {
                return this._antibiotischeVorbehandlung;
            }
            // Stores the answer and notifies; the accompanying Zusatz text is neither cleared nor
            // checked here when the answer changes.
            set
            {
                this._antibiotischeVorbehandlung = value;
                this.HinweisEigenschaftGeaendert("antibiotischeVorbehandlung");
            }
        }

        /// <summary>
        /// Antibiotische Vorbehandlung - Zusatz
        /// </summary>
        [DataMember(Name = "anti_text")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAntibiotischeVorbehandlung", "wbZusatz", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string antibiotischeVorbehandlungZusatz
        {
            // Returns null until set, because the backing field has no initializer.
            get
            {
                return this._antibiotischeVorbehandlungZusatz;
            }
            // Stores without calling HinweisEigenschaftGeaendert, in contrast to the answer
            // property it belongs to.
            set
            {
                this._antibiotischeVorbehandlungZusatz = value;
            }
        }

        /// <summary>
        /// Status der Variablen mrsa in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "mrsa")]
        [Woerterbucheintrag("wbMethicillinResistenterStaphylococcusAureusKurz")]
        public int mrsaSrl
        {
            // Stored number of the MRSA option, obtained from FussdokuMRSA on each read.
            get
            {
                return FussdokuMRSA.holeAuswahlOptionSpeicherwertNumerisch(mrsa);
            }
            // Looks the option up from the integer's decimal string and assigns it through mrsa,
            // which notifies.
            set
            {
                this.mrsa = FussdokuMRSA.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// MRSA
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbMethicillinResistenterStaphylococcusAureusKurz")]
        public FussdokuMRSA mrsa
        {
            get
            {
                return this._mrsa;
            }
            // Store, then notify under the name mrsa; no other field in this class depends on this
            // value.
            set
            {
                this._mrsa = value;
                this.HinweisEigenschaftGeaendert("mrsa");
            }
        }

        /// <summary>
        /// Status der Variablen schuhversorgungArt in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "schuhe")]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbArt", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int schuhversorgungArtSrl
        {
            // Stored number for the shoe supply type, taken from FussdokuSchuhversorgung on each
            // read.
            get
            {
                return FussdokuSchuhversorgung.holeAuswahlOptionSpeicherwertNumerisch(schuhversorgungArt);
            }
            // Rebuilds the option from the number's string form and assigns it through the typed
            // property.
            set
            {
                this.schuhversorgungArt = FussdokuSchuhversorgung.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Schuhversorgung - Art
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbArt", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public FussdokuSchuhversorgung schuhversorgungArt
        {
            get
            {
                return this._schuhversorgungArt;
            }
            // Stores and notifies; schuhversorgungNeu and schuhversorgungSuffizienz do not react
            // to this value here.
            set
            {
                this._schuhversorgungArt = value;
                this.HinweisEigenschaftGeaendert("schuhversorgungArt");
            }
        }

        /// <summary>
        /// Status der Variablen schuhversorgungNeu in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "schuh_neu")]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbAntrag", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int schuhversorgungNeuSrl
        {
            // Stored number for the new-shoe option, obtained from FussdokuSchuheNeu.
            get
            {
                return FussdokuSchuheNeu.holeAuswahlOptionSpeicherwertNumerisch(schuhversorgungNeu);
            }
            // Converts through FussdokuSchuheNeu.holeOption on the decimal string and assigns
            // through the property.
            set
            {
                this.schuhversorgungNeu = FussdokuSchuheNeu.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Schuhversorgung - Neu
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbAntrag", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public FussdokuSchuheNeu schuhversorgungNeu
        {
            get
            {
                return this._schuhversorgungNeu;
            }
            // Store then notify, with no dependent fields.
            set
            {
                this._schuhversorgungNeu = value;
                this.HinweisEigenschaftGeaendert("schuhversorgungNeu");
            }
        }

        /// <summary>
        /// Status der Variablen schuhversorgungSuffizienz in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "versorgung")]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbSuffizient", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int schuhversorgungSuffizienzSrl
        {
            // Stored number of the sufficiency rating through FussdokuVersorgung.
            get
            {
                return FussdokuVersorgung.holeAuswahlOptionSpeicherwertNumerisch(schuhversorgungSuffizienz);
            }
            // Assigns through schuhversorgungSuffizienz, so a value written here can also clear
            // schuhversorgungInsuffizienzZusatz when validierungErlaubt is set.
            set
            {
                this.schuhversorgungSuffizienz = FussdokuVersorgung.holeOption(value.ToString());
            }
        }
        
        /// <summary>
        /// Schuhversorgung - Suffizienz
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbSuffizient", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public FussdokuVersorgung schuhversorgungSuffizienz
        {
            get
            {
                return this._schuhversorgungSuffizienz;
            }
            // The rating is stored and announced before the dependent reason text is considered,
            // so listeners see the rating change first and the text change second.
            set
            {
                this._schuhversorgungSuffizienz = value;
                this.HinweisEigenschaftGeaendert("schuhversorgungSuffizienz");
                // FussdokuVersorgung.istVersorungSuffizient decides the case: when it reports the
                // new rating as sufficient and validierungErlaubt is set, the insufficiency reason
                // is emptied through its setter; any other rating keeps the reason text.
                if (this.validierungErlaubt && FussdokuVersorgung.istVersorungSuffizient(value))
                    this.schuhversorgungInsuffizienzZusatz = "";
            }
        }

        /// <summary>
        /// Schuhversorgung - Zusatz
        /// </summary>
        [DataMember(Name = "vers_text")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSchuhversorgungBisher", "wbInsuffizientWeil", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string schuhversorgungInsuffizienzZusatz
        {
            // Returns the reason text, an empty string on a new object because of the field
            // initializer.
            get
            {
                return this._schuhversorgungInsuffizienzZusatz;
            }
            // Stores and notifies; entering a reason does not change the sufficiency rating.
            set
            {
                this._schuhversorgungInsuffizienzZusatz = value;
                this.HinweisEigenschaftGeaendert("schuhversorgungInsuffizienzZusatz");
            }
        }

        /// <summary>
        /// Status der Variablen pavk in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "pavk")]
        [AnmerkungenWoerterbucheintrag("wbPeriphereArterielleVerschlusskrankheit")]
        [Woerterbucheintrag("wbPeriphereArterielleVerschlusskrankheitKurz")]
        public int pavkSrl
        {
            // Stored number of the PAVK option from FussdokuPAVK; pavkBericht reads this same
            // value.
            get
            {
                return FussdokuPAVK.holeAuswahlOptionSpeicherwertNumerisch(pavk);
            }
            // Looks the PAVK option up from the number's decimal string and assigns it through
            // pavk.
            set
            {
                this.pavk = FussdokuPAVK.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PAVK
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPeriphereArterielleVerschlusskrankheitKurz")]
        public FussdokuPAVK pavk
        {
            get
            {
                return this._pavk;
            }
            // Stores the option without calling HinweisEigenschaftGeaendert, unlike the shoe
            // supply properties above.
            set
            {
                this._pavk = value;
            }
        }

        /// <summary>
        /// PAVK - Im Bericht
        /// </summary>
        [KopierenNichtErlaubt]
        public FussdokuJaNein pavkBericht
        {
            // Reuses pavkSrl: the PAVK option is reduced to its stored number n and then looked up
            // as FussdokuJaNein option n, so this report value depends on both option classes
            // using matching numbers. Example: a stored PAVK number 1 yields
            // FussdokuJaNein.holeOption("1"). Being computed, it has no setter and no field of its
            // own.
            get {
                return FussdokuJaNein.holeOption(this.pavkSrl.ToString());
            }
        }

        /// <summary>
        /// Status der Variablen kritischeIschaemie in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "ischaemie")]
        [Woerterbucheintrag("wbIschaemieKritisch")]
        public int kritischeIschaemieSrl
        {
            // Stored number of the overall critical ischaemia answer through FussdokuJaNein.
            get
            {
                return FussdokuJaNein.holeAuswahlOptionSpeicherwertNumerisch(kritischeIschaemie);
            }
            // Rebuilds the option from its string form and assigns it through kritischeIschaemie.
            set
            {
                this.kritischeIschaemie = FussdokuJaNein.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Kritische Ischämie
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbIschaemieKritisch")]
        public FussdokuJaNein kritischeIschaemie
        {
            get
            {
                return this._kritischeIschaemie;
            }
            // Stores without notification; this overall answer is not linked in code to the
            // per-side kritischeIschaemieRechts and kritischeIschaemieLinks fields further down.
            set
            {
                this._kritischeIschaemie = value;
            }
        }

        /// <summary>
        /// Bypass - rechts
        /// </summary>
        [DataMember(Name = "bypass_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBypassVonAuf", AuflistungenAllgemein.rechtsLinks.rechts)]
        [ZeichenkettenKonvertierung]
        public string bypassRechts
        {
            // Returns the right bypass text as stored, null until assigned.
            get
            {
                return this._bypassRechts;
            }
            // Stores the text directly with no notification and no conversion.
            set
            {
                this._bypassRechts = value;
            }
        }

    /// <summary>
    /// Bypass - links
    /// </summary>
        
        [DataMember(Name = "bypass_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbBypassVonAuf", AuflistungenAllgemein.rechtsLinks.links)]
        [ZeichenkettenKonvertierung]
        public string bypassLinks
        {
            get
            {
                return this._bypassLinks;
            }
            // Same direct storage as the right side; the two bypass texts are independent of each
            // other.
            set
            {
                this._bypassLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen ptaRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "pta_re")]
        [AnmerkungenWoerterbucheintrag("wbAngioplastiePerkutanTransluminal")]
        [Woerterbucheintrag("wbAngioplastiePerkutanTransluminalKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int ptaRechtsSrl
        {
            // Stored number for the right PTA answer, supplied by JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(ptaRechts);
            }
            // Converts the integer through JaNeinKeineAngabe.holeOption on its string form and
            // assigns ptaRechts.
            set
            {
                this.ptaRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PTA - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAngioplastiePerkutanTransluminalKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe ptaRechts
        {
            get
            {
                return this._ptaRechts;
            }
            // Plain store with no notification and no dependent fields.
            set
            {
                this._ptaRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen ptaLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "pta_li")]
        [AnmerkungenWoerterbucheintrag("wbAngioplastiePerkutanTransluminal")]
        [Woerterbucheintrag("wbAngioplastiePerkutanTransluminalKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public int ptaLinksSrl
        {
            // Left counterpart of ptaRechtsSrl, using the same conversion through
            // JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(ptaLinks);
            }
            // Assigns ptaLinks with the option looked up from the number's string.
            set
            {
                this.ptaLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PTA - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAngioplastiePerkutanTransluminalKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe ptaLinks
        {
            get
            {
                return this._ptaLinks;
            }
            set
            {
                this._ptaLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaFemoralisRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "femo_re")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaFemoralis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaFemoralisRechtsSrl
        {
            // Right femoral pulse answer as stored number; every pulse site below follows this
            // same Srl pattern for both sides.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaFemoralisRechts);
            }
            // Looks the JaNeinKeineAngabe option up from the decimal string and stores it through
            // the typed property.
            set
            {
                this.pulsstatusArteriaFemoralisRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. femoralis - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaFemoralis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaFemoralisRechts
        {
            get
            {
                return this._pulsstatusArteriaFemoralisRechts;
            }
            // Stores without notification, as every pulse status property in this class does.
            set
            {
                this._pulsstatusArteriaFemoralisRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaFemoralisLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "femo_li")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaFemoralis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaFemoralisLinksSrl
        {
            // Left femoral pulse, converted exactly like the right side but reading its own field.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaFemoralisLinks);
            }
            // Rebuilds the left femoral option from the number and assigns it.
            set
            {
                this.pulsstatusArteriaFemoralisLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. femoralis - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaFemoralis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaFemoralisLinks
        {
            get
            {
                return this._pulsstatusArteriaFemoralisLinks;
            }
            set
            {
                this._pulsstatusArteriaFemoralisLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaPopliteaRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "popli_re")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaPoplitea", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaPopliteaRechtsSrl
        {
            // Popliteal pulse, right side: the number is taken from the option on each read.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaPopliteaRechts);
            }
            // Option rebuilt from the stored number's string form.
            set
            {
                this.pulsstatusArteriaPopliteaRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. poplitea - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaPoplitea", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaPopliteaRechts
        {
            get
            {
                return this._pulsstatusArteriaPopliteaRechts;
            }
            set
            {
                this._pulsstatusArteriaPopliteaRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaPopliteaLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "popli_li")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaPoplitea", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaPopliteaLinksSrl
        {
            // Popliteal pulse, left side, with the same conversion.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaPopliteaLinks);
            }
            // Assigns the left popliteal option looked up from the number.
            set
            {
                this.pulsstatusArteriaPopliteaLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. poplitea - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaPoplitea", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaPopliteaLinks
        {
            get
            {
                return this._pulsstatusArteriaPopliteaLinks;
            }
            set
            {
                this._pulsstatusArteriaPopliteaLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaDorsalisRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "dorsa_re")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaDorsalisPedis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaDorsalisRechtsSrl
        {
            // Dorsalis pedis pulse, right side, serialized under dorsa_re.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaDorsalisRechts);
            }
            // The option comes from JaNeinKeineAngabe.holeOption on the decimal string.
            set
            {
                this.pulsstatusArteriaDorsalisRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. dorsalis pedis - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaDorsalisPedis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaDorsalisRechts
        {
            get
            {
                return this._pulsstatusArteriaDorsalisRechts;
            }
            set
            {
                this._pulsstatusArteriaDorsalisRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaDorsalisLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "dorsa_li")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaDorsalisPedis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaDorsalisLinksSrl
        {
            // Dorsalis pedis pulse, left side, serialized under dorsa_li.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaDorsalisLinks);
            }
            // Assigns the left dorsalis option through the typed property.
            set
            {
                this.pulsstatusArteriaDorsalisLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Puls A. dorsalis pedis - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaDorsalisPedis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaDorsalisLinks
        {
            get
            {
                return this._pulsstatusArteriaDorsalisLinks;
            }
            set
            {
                this._pulsstatusArteriaDorsalisLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pulsstatusArteriaTibialisRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "tibi_re")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaTibialisPosterior", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaTibialisRechtsSrl
        {
            // Tibialis pulse, right side, stored number from JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaTibialisRechts);
            }
            // Rebuilds the right tibialis option from the number.
            set
            {
                this.pulsstatusArteriaTibialisRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. tibialis posterior - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaTibialisPosterior", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaTibialisRechts
        {
            get
            {
                return this._pulsstatusArteriaTibialisRechts;
            }
            set
            {
                this._pulsstatusArteriaTibialisRechts = value;
            }
        }

    /// <summary>
    /// Status der Variablen pulsstatusArteriaTibialisLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
    /// </summary>
        [DataMember(Name = "tibi_li")]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaTibialisPosterior", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pulsstatusArteriaTibialisLinksSrl
        {
            // Tibialis pulse, left side, same conversion as the right.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(pulsstatusArteriaTibialisLinks);
            }
            // Assigns the left tibialis option looked up from the decimal string.
            set
            {
                this.pulsstatusArteriaTibialisLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Puls A. tibialis posterior - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPulsstatus", "wbArteriaTibialisPosterior", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe pulsstatusArteriaTibialisLinks
        {
            get
            {
                return this._pulsstatusArteriaTibialisLinks;
            }
            set
            {
                this._pulsstatusArteriaTibialisLinks = value;
            }
        }


        /// <summary>
        /// Status der Variablen ruheschmerzenRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "ruhe_re")]
        [Woerterbucheintrag("wbRuheschmerzen", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int ruheschmerzenRechtsSrl
        {
            // Stored number of the right rest pain answer through JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(ruheschmerzenRechts);
            }
            // Rebuilds the option from the number and assigns it through ruheschmerzenRechts.
            set
            {
                this.ruheschmerzenRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Ruheschmerzen - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbRuheschmerzen", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe ruheschmerzenRechts
        {
            get
            {
                return this._ruheschmerzenRechts;
            }
            set
            {
                this._ruheschmerzenRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen ruheschmerzenLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "ruhe_li")]
        [Woerterbucheintrag("wbRuheschmerzen", AuflistungenAllgemein.rechtsLinks.links)]
        public int ruheschmerzenLinksSrl
        {
            // Left rest pain answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(ruheschmerzenLinks);
            }
            // Assigns ruheschmerzenLinks from the number's string form.
            set
            {
                this.ruheschmerzenLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Ruheschmerzen - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbRuheschmerzen", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe ruheschmerzenLinks
        {
            get
            {
                return this._ruheschmerzenLinks;
            }
            set
            {
                this._ruheschmerzenLinks = value;
            }
        }

        
        /// <summary>
        /// Status der Variablen kritischeIschaemieRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "ischae_re")]
        [Woerterbucheintrag("wbIschaemieKritisch", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int kritischeIschaemieRechtsSrl
        {
            // Per-side critical ischaemia as stored number; separate from the overall
            // kritischeIschaemieSrl, which uses FussdokuJaNein instead of JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(kritischeIschaemieRechts);
            }
            // Rebuilds the right-side option and assigns it; the overall answer is not touched.
            set
            {
                this.kritischeIschaemieRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Kritische Ischämie - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbIschaemieKritisch", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe kritischeIschaemieRechts
        {
            get
            {
                return this._kritischeIschaemieRechts;
            }
            set
            {
                this._kritischeIschaemieRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen kritischeIschaemieLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "ischae_li")]
        [Woerterbucheintrag("wbIschaemieKritisch", AuflistungenAllgemein.rechtsLinks.links)]
        public int kritischeIschaemieLinksSrl
        {
            // Left per-side critical ischaemia as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(kritischeIschaemieLinks);
            }
            // Assigns kritischeIschaemieLinks from the looked-up option.
            set
            {
                this.kritischeIschaemieLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Kritische Ischämie - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbIschaemieKritisch", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe kritischeIschaemieLinks
        {
            get
            {
                return this._kritischeIschaemieLinks;
            }
            set
            {
                this._kritischeIschaemieLinks = value;
            }
        }

        /// <summary>
        /// Angiologie - Pulsstatus sonstiges
        /// </summary>
        [DataMember(Name = "puls_sonst")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAngiologie", "wbSonstiges", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string angiologiePulsstatusSonstiges
        {
            // Returns the free text for other pulse findings, null until assigned.
            get
            {
                return this._angiologiePulsstatusSonstiges;
            }
            // Stored as given, without notification.
            set
            {
                this._angiologiePulsstatusSonstiges = value;
            }
        }

        /// <summary>
        /// Datum des letzten Doppler-/Duplex-Befundes (TT.MM.JJJJ)
        /// </summary>
        [DataMember(Name = "duplex_dat")]
        [Woerterbucheintrag("wbDopplerDuplexLetzterDatum")]
        public string dopplerDuplexDat
        {
            // Formats the nullable date through Umrechner.holeDatum; what a null date turns into
            // is decided there, not in this class.
            get
            {
                return Umrechner.holeDatum(this.dopplerDuplexDatum);
            }
            // Parses the string through Umrechner.setzeDatum and assigns the nullable date
            // property, so this string member and dopplerDuplexDatum always share one backing
            // field.
            set
            {
                this.dopplerDuplexDatum = Umrechner.setzeDatum(value);
            }
        }

        /// <summary>
        /// Datum des letzten Doppler-/Duplex-Befundes (TT.MM.JJJJ)
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplerDuplexLetzterDatum")]
        public DateTime? dopplerDuplexDatum
        {
            get
            {
                return this._dopplerDuplexDatum;
            }
            // Stores the date without notification; the property has no PruefeFuesseUntersucht
            // attribute, so a date alone does not count in pruefeFuesseUntersucht.
            set
            {
                this._dopplerDuplexDatum = value;
            }
        }
        /// <summary>
        /// Status der Variablen dopplerSonoAuffaelligRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "duplex_re")]
        [Woerterbucheintrag("wbDopplerSonographieAuffaellig", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int dopplerSonoAuffaelligRechtsSrl
        {
            // Right Doppler sonography answer as stored number through JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(dopplerSonoAuffaelligRechts);
            }
            // Option rebuilt from the number's decimal string and assigned through the property.
            set
            {
                this.dopplerSonoAuffaelligRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Doppler-Sonographie auffällig - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplerSonographieAuffaellig", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe dopplerSonoAuffaelligRechts
        {
            get
            {
                return this._dopplerSonoAuffaelligRechts;
            }
            set
            {
                this._dopplerSonoAuffaelligRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen dopplerSonoAuffaelligLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "duplex_li")]
        [Woerterbucheintrag("wbDopplerSonographieAuffaellig", AuflistungenAllgemein.rechtsLinks.links)]
        public int dopplerSonoAuffaelligLinksSrl
        {
            // Left Doppler sonography answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(dopplerSonoAuffaelligLinks);
            }
            // Assigns dopplerSonoAuffaelligLinks from the looked-up option.
            set
            {
                this.dopplerSonoAuffaelligLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Doppler-Sonographie auffällig - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplerSonographieAuffaellig", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe dopplerSonoAuffaelligLinks
        {
            get
            {
                return this._dopplerSonoAuffaelligLinks;
            }
            set
            {
                this._dopplerSonoAuffaelligLinks = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Oberarm - rechts
        /// </summary>
        [DataMember(Name = "vbrach_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaBrachialis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaBrachialisRechts
        {
            // Returns the right brachial pressure int as stored.
            get
            {
                return this._verschlussdruckArteriaBrachialisRechts;
            }
            // Stores any int, including negative values, without notification.
            set
            {
                this._verschlussdruckArteriaBrachialisRechts = value;
            }
        }

    /// <summary>
    /// Verschlussdruck Oberarm - links
    /// </summary>
        [DataMember(Name = "vbrach_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaBrachialis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaBrachialisLinks
        {
            get
            {
                return this._verschlussdruckArteriaBrachialisLinks;
            }
            // Left brachial pressure, stored the same direct way.
            set
            {
                this._verschlussdruckArteriaBrachialisLinks = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Popliteaarterie - rechts
        /// </summary>
        [DataMember(Name = "vpopli_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaPoplitea", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaPopliteaRechts
        {
            get
            {
                return this._verschlussdruckArteriaPopliteaRechts;
            }
            // Right popliteal pressure, stored as given.
            set
            {
                this._verschlussdruckArteriaPopliteaRechts = value;
            }
        }

    /// <summary>
    /// Verschlussdruck Popliteaarterie - links
    /// </summary>
        [DataMember(Name = "vpopli_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaPoplitea", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaPopliteaLinks
        {
            get
            {
                return this._verschlussdruckArteriaPopliteaLinks;
            }
            // Left popliteal pressure, stored as given.
            set
            {
                this._verschlussdruckArteriaPopliteaLinks = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Arteria dorsalis pedis - rechts
        /// </summary>
        [DataMember(Name = "vdorsa_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaDorsalisPedis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaDorsalisRechts
        {
            get
            {
                return this._verschlussdruckArteriaDorsalisRechts;
            }
            // Right dorsalis pedis pressure, no conversion.
            set
            {
                this._verschlussdruckArteriaDorsalisRechts = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Arteria dorsalis pedis - links
        /// </summary>
        [DataMember(Name = "vdorsa_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaDorsalisPedis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaDorsalisLinks
        {
            get
            {
                return this._verschlussdruckArteriaDorsalisLinks;
            }
            // Left dorsalis pedis pressure, no conversion.
            set
            {
                this._verschlussdruckArteriaDorsalisLinks = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Arteria tibialis - rechts
        /// </summary>
        [DataMember(Name = "vtibi_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaTibialisPosterior", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaTibialisRechts
        {
            get
            {
                return this._verschlussdruckArteriaTibialisRechts;
            }
            // Right tibialis pressure, stored directly.
            set
            {
                this._verschlussdruckArteriaTibialisRechts = value;
            }
        }

    /// <summary>
    /// Verschlussdruck Arteria tibialis - links
    /// </summary>
        [DataMember(Name = "vtibi_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaTibialisPosterior", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaTibialisLinks
        {
            get
            {
                return this._verschlussdruckArteriaTibialisLinks;
            }
            // Left tibialis pressure, stored directly.
            set
            {
                this._verschlussdruckArteriaTibialisLinks = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Arteria fibularis - rechts
        /// </summary>
        [DataMember(Name = "vfibu_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaFibularis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaFibularisRechts
        {
            get
            {
                return this._verschlussdruckArteriaFibularisRechts;
            }
            // Right fibularis pressure, stored directly.
            set
            {
                this._verschlussdruckArteriaFibularisRechts = value;
            }
        }

        /// <summary>
        /// Verschlussdruck Arteria fibularis - links
        /// </summary>
        [DataMember(Name = "vfibu_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMillimeterQuecksilbersaeuleKurz", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbVerschlussdruck", "wbArteriaFibularis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int verschlussdruckArteriaFibularisLinks
        {
            get
            {
                return this._verschlussdruckArteriaFibularisLinks;
            }
            // Left fibularis pressure, stored directly; none of these pressures is checked against
            // another.
            set
            {
                this._verschlussdruckArteriaFibularisLinks = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria brachialis - rechts
        /// </summary>
        [DataMember(Name = "sbrach_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaBrachialis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaBrachialisRechts
        {
            // Returns the right brachial flow profile text, null until assigned.
            get
            {
                return this._stroemungsprofilArteriaBrachialisRechts;
            }
            // Stores the text as given with no notification.
            set
            {
                this._stroemungsprofilArteriaBrachialisRechts = value;
            }
        }

    /// <summary>
    /// Strömungprofil Arteria brachialis - links
    /// </summary>
        [DataMember(Name = "sbrach_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaBrachialis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaBrachialisLinks
        {
            get
            {
                return this._stroemungsprofilArteriaBrachialisLinks;
            }
            // Left brachial flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaBrachialisLinks = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria poplitea - rechts
        /// </summary>
        [DataMember(Name = "spopli_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaPoplitea", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaPopliteaRechts
        {
            get
            {
                return this._stroemungsprofilArteriaPopliteaRechts;
            }
            // Right popliteal flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaPopliteaRechts = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria poplitea - links
        /// </summary>
        [DataMember(Name = "spopli_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaPoplitea", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaPopliteaLinks
        {
            get
            {
                return this._stroemungsprofilArteriaPopliteaLinks;
            }
            // Left popliteal flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaPopliteaLinks = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria dorsalis pedis - rechts
        /// </summary>
        [DataMember(Name = "sdorsa_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaDorsalisPedis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaDorsalisRechts
        {
            get
            {
                return this._stroemungsprofilArteriaDorsalisRechts;
            }
            // Right dorsalis pedis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaDorsalisRechts = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria dorsalis pedis - links
        /// </summary>
        [DataMember(Name = "sdorsa_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaDorsalisPedis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaDorsalisLinks
        {
            get
            {
                return this._stroemungsprofilArteriaDorsalisLinks;
            }
            // Left dorsalis pedis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaDorsalisLinks = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria tibialis - rechts
        /// </summary>
        [DataMember(Name = "stibi_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaTibialisPosterior", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaTibialisRechts
        {
            get
            {
                return this._stroemungsprofilArteriaTibialisRechts;
            }
            // Right tibialis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaTibialisRechts = value;
            }
        }

        
        /// <summary>
        /// Strömungprofil Arteria tibialis - links
        /// </summary>
        [DataMember(Name = "stibi_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaTibialisPosterior", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaTibialisLinks
        {
            get
            {
                return this._stroemungsprofilArteriaTibialisLinks;
            }
            // Left tibialis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaTibialisLinks = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria fibularis - rechts
        /// </summary>
        [DataMember(Name = "sfibu_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaFibularis", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaFibularisRechts
        {
            get
            {
                return this._stroemungsprofilArteriaFibularisRechts;
            }
            // Right fibularis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaFibularisRechts = value;
            }
        }

        /// <summary>
        /// Strömungprofil Arteria fibularis - links
        /// </summary>
        [DataMember(Name = "sfibu_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbStroemungsprofile", "wbArteriaFibularis", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string stroemungsprofilArteriaFibularisLinks
        {
            get
            {
                return this._stroemungsprofilArteriaFibularisLinks;
            }
            // Left fibularis flow profile, stored as given.
            set
            {
                this._stroemungsprofilArteriaFibularisLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen dopplergeraeuschRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "dopl_re")]
        [Woerterbucheintrag("wbDopplergeraeusch", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int dopplergeraeuschRechtsSrl
        {
            // Right Doppler sound category as stored number from FussdokuDopplerGeraeusch.
            get
            {
                return FussdokuDopplerGeraeusch.holeAuswahlOptionSpeicherwertNumerisch(dopplergeraeuschRechts);
            }
            // Rebuilds the category option from the number's string and assigns it.
            set
            {
                this.dopplergeraeuschRechts = FussdokuDopplerGeraeusch.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Dopplergeräusch - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplergeraeusch", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuDopplerGeraeusch dopplergeraeuschRechts
        {
            get
            {
                return this._dopplergeraeuschRechts;
            }
            set
            {
                this._dopplergeraeuschRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen dopplergeraeuschLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "dopl_li")]
        [Woerterbucheintrag("wbDopplergeraeusch", AuflistungenAllgemein.rechtsLinks.links)]
        public int dopplergeraeuschLinksSrl
        {
            // Left Doppler sound category as stored number.
            get
            {
                return FussdokuDopplerGeraeusch.holeAuswahlOptionSpeicherwertNumerisch(dopplergeraeuschLinks);
            }
            // Assigns dopplergeraeuschLinks from the looked-up option.
            set
            {
                this.dopplergeraeuschLinks = FussdokuDopplerGeraeusch.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Dopplergeräusch - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplergeraeusch", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuDopplerGeraeusch dopplergeraeuschLinks
        {
            get
            {
                return this._dopplergeraeuschLinks;
            }
            set
            {
                this._dopplergeraeuschLinks = value;
            }
        }

        /// <summary>
        /// DLCM - rechts
        /// </summary>
        [DataMember(Name = "dlcm_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplergeraeusch", "wbDeziliterProZentimeterKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int dopplergeraeuschDlcmRechts
        {
            // Right DLCM value returned as the stored int.
            get
            {
                return this._dopplergeraeuschDlcmRechts;
            }
            // Stored directly; nothing ties it to dopplergeraeuschRechts.
            set
            {
                this._dopplergeraeuschDlcmRechts = value;
            }
        }

    /// <summary>
    /// DLCM - links
    /// </summary>
        [DataMember(Name = "dlcm_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplergeraeusch", "wbDeziliterProZentimeterKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int dopplergeraeuschDlcmLinks
        {
            get
            {
                return this._dopplergeraeuschDlcmLinks;
            }
            // Left DLCM value, stored directly and independent of the left sound category.
            set
            {
                this._dopplergeraeuschDlcmLinks = value;
            }
        }


        /// <summary>
        /// Doppler sonstiges
        /// </summary>
        [DataMember(Name = "dopl_sonst")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDopplergeraeusch", "wbSonstiges", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string dopplerSonstiges
        {
            // Returns the other Doppler findings text, null until assigned.
            get
            {
                return this._dopplerSonstiges;
            }
            // Stored as given, without notification.
            set
            {
                this._dopplerSonstiges = value;
            }
        }

        /// <summary>
        /// Status der Variablen cviArt in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "cvi_art")]
        [AnmerkungenWoerterbucheintrag("wbInsuffizienzChronischVenoes", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen, "wbGrad")]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad")]
        public int cviArtSrl
        {
            // Stored number of the CVI scale choice, from FussdokuCVIArt.
            get
            {
                return FussdokuCVIArt.holeAuswahlOptionSpeicherwertNumerisch(cviArt);
            }
            // Assigns cviArt from the number's string, which notifies and switches the scale used
            // by the CVI Srl and Kurz members.
            set
            {
                this.cviArt = FussdokuCVIArt.holeOption(value.ToString());
            }
        }

        
        /// <summary>
        /// CVI Art
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad")]
        public FussdokuCVIArt cviArt
        {
            get
            {
                return this._cviArt;
            }
            // Store then notify; changing the scale changes what cviRechtsSrl, cviLinksSrl,
            // cviRechtsKurz and cviLinksKurz return without altering any grade field.
            set
            {
                this._cviArt = value;
                this.HinweisEigenschaftGeaendert("cviArt");
            }
        }

        /// <summary>
        /// Status der Variablen cviRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "cvi_re")]
        [AnmerkungenWoerterbucheintrag("wbInsuffizienzChronischVenoes", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen, "wbGrad")]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int cviRechtsSrl
        {
            // Chooses the scale at read time: if FussdokuCVIArt.istHach(cviArt) is true the Hach
            // grade's number is returned, otherwise the Widmer grade's. Example: both grades
            // loaded from stored 2, then cviArt switched from Widmer to Hach; the getter now
            // reports the Hach grade's number.
            get
            {
                if (FussdokuCVIArt.istHach(this.cviArt))
                    return FussdokuCVIHach.holeAuswahlOptionSpeicherwertNumerisch(cviRechtsHach);
                else
                    return FussdokuCVIWidmer.holeAuswahlOptionSpeicherwertNumerisch(cviRechtsWidmer);
            }
            // Writes the same number into both scales, so the loaded code is present whichever
            // scale cviArt selects, whether cviArt is set before or after this member.
            set
            {
                // The Hach option comes from FussdokuCVIHach.holeOption and the Widmer option from
                // FussdokuCVIWidmer.holeOption on the same string; what each returns for a code
                // its scale lacks is up to those classes.
                this.cviRechtsHach= FussdokuCVIHach.holeOption(value.ToString());
                this.cviRechtsWidmer = FussdokuCVIWidmer.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// CVI nach Widmer - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuCVIWidmer cviRechtsWidmer
        {
            get
            {
                return this._cviRechtsWidmer;
            }
            // Stores the Widmer grade alone; the Hach grade is not touched, so the two can differ
            // after editing.
            set
            {
                this._cviRechtsWidmer = value;
            }
        }

        /// <summary>
        /// CVI nach Hach - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuCVIHach cviRechtsHach
        {
            get
            {
                return this._cviRechtsHach;
            }
            // Stores the Hach grade alone, without notification.
            set
            {
                this._cviRechtsHach = value;
            }
        }

        /// <summary>
        /// CVI rechts Kurzform
        /// </summary>
        [KopierenNichtErlaubt]
        public string cviRechtsKurz
        {
            // Short text for the right side, taken from the same scale that cviRechtsSrl reads:
            // Hach when istHach(cviArt) is true, Widmer otherwise.
            get
            {
                if (FussdokuCVIArt.istHach(this.cviArt))
                    return FussdokuCVIHach.holeAuswahlOptionKurz(this.cviRechtsHach);
                else
                    return FussdokuCVIWidmer.holeAuswahlOptionKurz(this.cviRechtsWidmer);
            }
        }

        /// <summary>
        /// Status der Variablen cviLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "cvi_li")]
        [AnmerkungenWoerterbucheintrag("wbInsuffizienzChronischVenoes", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen, "wbGrad")]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.links)]
        public int cviLinksSrl
        {
            // Left-side scale choice mirrors cviRechtsSrl, reading cviLinksHach or cviLinksWidmer.
            get
            {
                if (FussdokuCVIArt.istHach(this.cviArt))
                    return FussdokuCVIHach.holeAuswahlOptionSpeicherwertNumerisch(cviLinksHach);
                else
                    return FussdokuCVIWidmer.holeAuswahlOptionSpeicherwertNumerisch(cviLinksWidmer);
            }
            // Fills both left grades from the one stored number.
            set
            {
                this.cviLinksHach = FussdokuCVIHach.holeOption(value.ToString());
                this.cviLinksWidmer = FussdokuCVIWidmer.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// CVI nach Widmer - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuCVIWidmer cviLinksWidmer
        {
            get
            {
                return this._cviLinksWidmer;
            }
            set
            {
                // Stores the left Widmer grade without touching the left Hach grade.
                this._cviLinksWidmer = value;
            }
        }

        /// <summary>
        /// CVI nach Hach - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbInsuffizienzChronischVenoesKurzGrad", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuCVIHach cviLinksHach
        {
            get
            {
                return this._cviLinksHach;
            }
            set
            {
                // Stores the left Hach grade without touching the left Widmer grade.
                this._cviLinksHach = value;
            }
        }

        /// <summary>
        /// CVI links Kurzform
        /// </summary>
        [KopierenNichtErlaubt]
        public string cviLinksKurz
        {
            // Left short text, chosen by the same istHach test as cviLinksSrl.
            get
            {
                if (FussdokuCVIArt.istHach(this.cviArt))
                    return FussdokuCVIHach.holeAuswahlOptionKurz(this.cviLinksHach);
                else
                    return FussdokuCVIWidmer.holeAuswahlOptionKurz(this.cviLinksWidmer);
            }
        }
        
        /// <summary>
        /// PTS - rechts
        /// </summary>
        [DataMember(Name = "pts_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbPostThrombotischesSyndrom")]
        [Woerterbucheintrag("wbPostThrombotischesSyndromKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        [ZeichenkettenKonvertierung]
        public string ptsRechts
        {
            // Returns the right PTS text, null until assigned.
            get
            {
                return this._ptsRechts;
            }
            // Stored as given, without notification.
            set
            {
                this._ptsRechts = value;
            }
        }

        /// <summary>
        /// PTS - links
        /// </summary>
        [DataMember(Name = "pts_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbPostThrombotischesSyndrom")]
        [Woerterbucheintrag("wbPostThrombotischesSyndromKurz", AuflistungenAllgemein.rechtsLinks.links)]
        [ZeichenkettenKonvertierung]
        public string ptsLinks
        {
            get
            {
                return this._ptsLinks;
            }
            // Left PTS text, stored the same way.
            set
            {
                this._ptsLinks = value;
            }
        }

        /// <summary>
        /// Datum des Fußbefundes (TT.MM.JJJJ)
        /// </summary>
        [DataMember(Name = "fussbef")]
        [Woerterbucheintrag("wbFussbefundDatum")]
        public string fussbefundDat
        {
            // Formats fussbefundDatum through Umrechner.holeDatum for the DataMember fussbef.
            get
            {
                return Umrechner.holeDatum(this.fussbefundDatum);
            }
            // Parses through Umrechner.setzeDatum into the nullable date property.
            set
            {
                this.fussbefundDatum = Umrechner.setzeDatum(value);
            }
        }

        /// <summary>
        /// Datum des Fußbefundes (TT.MM.JJJJ)
        /// </summary>
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussbefundDatum")]
        public DateTime? fussbefundDatum
        {
            get
            {
                return this._fussbefundDatum;
            }
            // Stores without notification. pruefeObEigenschaftBefuellt tests this property with
            // pruefeObNullableDatumBefuellt.
            set
            {
                this._fussbefundDatum = value;
            }
        }

        /// <summary>
        /// Status der Variablen laesionKeine in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "k_laesi")]
        [Woerterbucheintrag("wbLaesionKeine")]
        public int laesionKeineSrl
        {
            // Computed from laesionKeine through Umrechner.boolToInt.
            get
            {
                return Umrechner.boolToInt(this.laesionKeine);
            }
            // Goes through the laesionKeine property, which only stores the value.
            set
            {
                this.laesionKeine = Umrechner.intToBool(value);
            }
        }
        /// <summary>
        /// Keine Läsion vorhanden
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLaesionKeine")]
        public bool laesionKeine
        {
            get
            {
                return this._laesionKeine;
            }
            // Plain store; unlike keineFussLaesionen, nothing is cleared when this flag is set.
            set
            {
                this._laesionKeine = value;
            }
        }

        /// <summary>
        /// Alter der Läsion
        /// </summary>
        [DataMember(Name = "laesialter")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMonate", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbLaesionsalter")]
        public int laesionsalter
        {
            get
            {
                return this._laesionsalter;
            }
            // Lesion age stored as an int without checks.
            set
            {
                this._laesionsalter = value;
            }
        }

        /// <summary>
        /// Rezidiv
        /// </summary>
        [DataMember(Name = "rezidiv")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbRezidiv")]
        public int rezidiv
        {
            get
            {
                return this._rezidiv;
            }
            // Recurrence stored as an int without checks.
            set
            {
                this._rezidiv = value;
            }
        }

        
        /// <summary>
        /// Rezidivfreie Zeit
        /// </summary>
        [DataMember(Name = "rezi_zeit")]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbMonate", AuflistungenAllgemein.artAnmerkungWoerterbuchErsetzung.zusammenhaengen)]
        [Woerterbucheintrag("wbRezidivfreieZeit")]
        public int rezidivfreieZeit
        {
            get
            {
                return this._rezidivfreieZeit;
            }
            // Stored directly; the property lacks PruefeFuesseUntersucht, so a recurrence-free
            // time alone does not make pruefeFuesseUntersucht return true.
            set
            {
                this._rezidivfreieZeit = value;
            }
        }

        /// <summary>
        /// Mutmaßlicher Auslöser der Läsion
        /// </summary>
        [DataMember(Name = "laesi_ausl")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLaesionMutmasslicherAusloeser")]
        [ZeichenkettenKonvertierung]
        public string laesionAusloeser
        {
            // Returns the trigger text, null until assigned.
            get
            {
                return this._laesionAusloeser;
            }
            // Stored as given, without notification.
            set
            {
                this._laesionAusloeser = value;
            }
        }

        /// <summary>
        /// Foto angehängt - rechts
        /// </summary>
        [DataMember(Name = "foto_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFoto", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int fotoRechts
        {
            // Returns the flag as stored; it is not derived from fotodokumentationRechts, so the
            // two can differ, for example after fotoIDRechts assigns a record without touching the
            // flag.
            get
            {
                return this._fotoRechts;
            }
            // Every new value passes through pruefeFotoWertAendern with the old value, the new
            // value and the current right-side record; only a true result stores it and raises the
            // notification.
            set
            {
                // Example: the flag reads true, a record is assigned and a false value is
                // requested, so the user is asked; on Yes the record is cleared and then the flag
                // is stored, on No nothing changes and no notification is raised. Any other
                // transition, or a false value with no record, is stored without a question.
                if (pruefeFotoWertAendern(this._fotoRechts, value, this.fotodokumentationRechts, AuflistungenAllgemein.rechtsLinks.rechts))
                {
                    this._fotoRechts = value;
                    this.HinweisEigenschaftGeaendert("fotoRechts");
                }
            }
        }

        /// <summary>
        /// Fotopfad - rechts
        /// </summary>
        [DataMember(Name = "pfad_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotoPfadRechts")]
        public string fotoPfadRechts
        {
            // Returns the right photo path text as stored.
            get
            {
                return this._fotoPfadRechts;
            }
            // Stored directly; assigning a photo record does not update this path.
            set
            {
                this._fotoPfadRechts = value;
            }
        }

        /// <summary>
        /// Foto ID - rechts
        /// </summary>
        [DataMember(Name = "fotoidre")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotodokumentationnummer", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int fotoIDRechts
        {
            // Reads the ID from the current record through the private holeFotoID overload, which
            // yields 0 when no record is assigned.
            get
            {
                return holeFotoID(this.fotodokumentationRechts);
            }
            // Loads the record with Fotodokumentation.ladeDatensatz for the given ID and assigns
            // it through fotodokumentationRechts, so the image load also runs; the fotoRechts flag
            // is not changed here.
            set
            {
                this.fotodokumentationRechts = Fotodokumentation.ladeDatensatz(value);
            }
        }

        /// <summary>
        /// Fotodokumentation - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotodokumentation", AuflistungenAllgemein.rechtsLinks.rechts)]
        public Fotodokumentation fotodokumentationRechts
        {
            get
            {
                return this._fotodokumentationRechts;
            }
            // Order: the record is stored, the change is announced, and only then is the image
            // file loaded for it.
            set
            {
                this._fotodokumentationRechts = value;
                this.HinweisEigenschaftGeaendert("fotodokumentationRechts");
                // ladeBilddatei skips null, so removing the record loads nothing.
                this.ladeBilddatei(value);
            }
        }

        /// <summary>
        /// Foto angehängt - links
        /// </summary>
        [DataMember(Name = "foto_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFoto", AuflistungenAllgemein.rechtsLinks.links)]
        public int fotoLinks
        {
            // Returns the left flag as stored, independent of fotodokumentationLinks.
            get
            {
                return this._fotoLinks;
            }
            // Same guarded update as fotoRechts, passing the left record and the left side, so a
            // confirmed removal clears fotodokumentationLinks.
            set
            {
                if (pruefeFotoWertAendern(this._fotoLinks, value, this.fotodokumentationLinks, AuflistungenAllgemein.rechtsLinks.links))
                {
                    this._fotoLinks = value;
                    this.HinweisEigenschaftGeaendert("fotoLinks");
                }
            }
        }

        /// <summary>
        /// Fotopfad - links
        /// </summary>
        [DataMember(Name = "pfad_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotoPfadLinks")]
        public string fotoPfadLinks
        {
            get
            {
                return this._fotoPfadLinks;
            }
            // Stored directly; the left path is not updated by any photo assignment.
            set
            {
                this._fotoPfadLinks = value;
            }
        }

        /// <summary>
        /// Foto ID - links
        /// </summary>
        [DataMember(Name = "fotoidli")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotodokumentationnummer", AuflistungenAllgemein.rechtsLinks.links)]
        public int fotoIDLinks
        {
            get
            {
                // Calls the private overload with the left record; 0 when none is assigned.
                return this.holeFotoID(this.fotodokumentationLinks);
            }
            set
            {
                // Assigning the loaded record triggers notification and image loading through
                // fotodokumentationLinks, while fotoLinks stays as it was.
                this.fotodokumentationLinks = Fotodokumentation.ladeDatensatz(value);
            }
        }

        /// <summary>
        /// Fotodokumentation - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFotodokumentation", AuflistungenAllgemein.rechtsLinks.links)]
        public Fotodokumentation fotodokumentationLinks
        {
            get
            {
                return this._fotodokumentationLinks;
            }
            // Same store, notify, load order as the right side.
            set
            {
                this._fotodokumentationLinks = value;
                this.HinweisEigenschaftGeaendert("fotodokumentationLinks");
                this.ladeBilddatei(value);
            }
        }

        /// <summary>
        /// Status der Variablen wundheilungsstadiumRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "wh_stad_re")]
        [Woerterbucheintrag("wbWundheilungsstadium", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int wundheilungsstadiumRechtsSrl
        {
            // Stored number of the right wound healing stage from FussdokuWundheilung.
            get
            {
                return FussdokuWundheilung.holeAuswahlOptionSpeicherwertNumerisch(wundheilungsstadiumRechts);
            }
            // Option looked up from the number's decimal string and assigned through the property.
            set
            {
                this.wundheilungsstadiumRechts = FussdokuWundheilung.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Wundheilungsstadium - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWundheilungsstadium", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuWundheilung wundheilungsstadiumRechts
        {
            get
            {
                return this._wundheilungsstadiumRechts;
            }
            set
            {
                this._wundheilungsstadiumRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen wundheilungsstadiumLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "wh_stad_li")]
        [Woerterbucheintrag("wbWundheilungsstadium", AuflistungenAllgemein.rechtsLinks.links)]
        public int wundheilungsstadiumLinksSrl
        {
            // Left wound healing stage as stored number.
            get
            {
                return FussdokuWundheilung.holeAuswahlOptionSpeicherwertNumerisch(wundheilungsstadiumLinks);
            }
            // Assigns wundheilungsstadiumLinks from the looked-up option.
            set
            {
                this.wundheilungsstadiumLinks = FussdokuWundheilung.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Wundheilungsstadium - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbWundheilungsstadium", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuWundheilung wundheilungsstadiumLinks
        {
            get
            {
                return this._wundheilungsstadiumLinks;
            }
            set
            {
                this._wundheilungsstadiumLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen wagnerarmstrongRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "wagner_re")]
        [Woerterbucheintrag("wbAusdehnungNachWagnerArmstrong", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int wagnerarmstrongRechtsSrl
        {
            // Stored number of the right Wagner-Armstrong grade, obtained from
            // FussdokuWagnerArmstrong on each read.
            get
            {
                return FussdokuWagnerArmstrong.holeAuswahlOptionSpeicherwertNumerisch(wagnerarmstrongRechts);
            }
            // Rebuilds the grade option from the number and assigns it.
            set
            {
                this.wagnerarmstrongRechts = FussdokuWagnerArmstrong.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Wagner-Armstrong - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAusdehnungNachWagnerArmstrong", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuWagnerArmstrong wagnerarmstrongRechts
        {
            get
            {
                return this._wagnerarmstrongRechts;
            }
            set
            {
                this._wagnerarmstrongRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen wagnerarmstrongLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "wagner_li")]
        [Woerterbucheintrag("wbAusdehnungNachWagnerArmstrong", AuflistungenAllgemein.rechtsLinks.links)]
        public int wagnerarmstrongLinksSrl
        {
            // Left Wagner-Armstrong grade as stored number.
            get
            {
                return FussdokuWagnerArmstrong.holeAuswahlOptionSpeicherwertNumerisch(wagnerarmstrongLinks);
            }
            // Assigns wagnerarmstrongLinks from the looked-up option.
            set
            {
                this.wagnerarmstrongLinks = FussdokuWagnerArmstrong.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Wagner-Armstrong - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbAusdehnungNachWagnerArmstrong", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuWagnerArmstrong wagnerarmstrongLinks
        {
            get
            {
                return this._wagnerarmstrongLinks;
            }
            set
            {
                this._wagnerarmstrongLinks = value;
            }
        }
        /// <summary>
        /// Status der Variablen pedisPerfusionRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "p_re")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISPerfusion")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISPerfusionKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisPerfusionRechtsSrl
        {
            // Right PEDIS perfusion as stored number from PEDISPerfusion.
            get
            {
                return PEDISPerfusion.holeAuswahlOptionSpeicherwertNumerisch(pedisPerfusionRechts);
            }
            // Option rebuilt from the decimal string and assigned through the property.
            set
            {
                this.pedisPerfusionRechts = PEDISPerfusion.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Perfusion - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISPerfusionKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISPerfusion pedisPerfusionRechts
        {
            get
            {
                return this._pedisPerfusionRechts;
            }
            set
            {
                this._pedisPerfusionRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisPerfusionLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "p_li")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISPerfusion")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISPerfusionKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisPerfusionLinksSrl
        {
            // Left PEDIS perfusion as stored number.
            get
            {
                return PEDISPerfusion.holeAuswahlOptionSpeicherwertNumerisch(pedisPerfusionLinks);
            }
            // Assigns pedisPerfusionLinks from the looked-up option.
            set
            {
                this.pedisPerfusionLinks = PEDISPerfusion.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// PEDIS-Perfusion - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISPerfusionKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISPerfusion pedisPerfusionLinks
        {
            get
            {
                return this._pedisPerfusionLinks;
            }
            set
            {
                this._pedisPerfusionLinks = value;
            }
        }

        /// <summary>
        /// PEDIS-Extent - rechts
        /// </summary>
        [DataMember(Name = "e_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISExtent")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISExtentKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisExtentRechts
        {
            // Returns the right PEDIS extent int as stored, with no option conversion.
            get
            {
                return this._pedisExtentRechts;
            }
            // Stored directly without checks or notification.
            set
            {
                this._pedisExtentRechts = value;
            }
        }

    /// <summary>
    /// PEDIS-Extent - links
    /// </summary>
        [DataMember(Name = "e_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISExtent")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISExtentKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisExtentLinks
        {
            get
            {
                return this._pedisExtentLinks;
            }
            // Left PEDIS extent, stored directly.
            set
            {
                this._pedisExtentLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisDepthRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "d_re")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISDepth")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISDepthKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisDepthRechtsSrl
        {
            // Right PEDIS depth as stored number from PEDISDepth.
            get
            {
                return PEDISDepth.holeAuswahlOptionSpeicherwertNumerisch(pedisDepthRechts);
            }
            // Rebuilds the depth option from the number and assigns it.
            set
            {
                this.pedisDepthRechts = PEDISDepth.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Depth - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISDepthKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISDepth pedisDepthRechts
        {
            get
            {
                return this._pedisDepthRechts;
            }
            set
            {
                this._pedisDepthRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisDepthLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "d_li")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISDepth")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISDepthKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisDepthLinksSrl
        {
            // Left PEDIS depth as stored number.
            get
            {
                return PEDISDepth.holeAuswahlOptionSpeicherwertNumerisch(pedisDepthLinks);
            }
            // Assigns pedisDepthLinks from the looked-up option.
            set
            {
                this.pedisDepthLinks = PEDISDepth.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Depth - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISDepthKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISDepth pedisDepthLinks
        {
            get
            {
                return this._pedisDepthLinks;
            }
            set
            {
                this._pedisDepthLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisInfectionRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "i_re")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISInfection")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISInfectionKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisInfectionRechtsSrl
        {
            // Right PEDIS infection as stored number from PEDISInfection.
            get
            {
                return PEDISInfection.holeAuswahlOptionSpeicherwertNumerisch(pedisInfectionRechts);
            }
            // Rebuilds the infection option from the number and assigns it.
            set
            {
                this.pedisInfectionRechts = PEDISInfection.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Infection - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISInfectionKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISInfection pedisInfectionRechts
        {
            get
            {
                return this._pedisInfectionRechts;
            }
            set
            {
                this._pedisInfectionRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisInfectionLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "i_li")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISInfection")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISInfectionKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisInfectionLinksSrl
        {
            // Left PEDIS infection as stored number.
            get
            {
                return PEDISInfection.holeAuswahlOptionSpeicherwertNumerisch(pedisInfectionLinks);
            }
            // Assigns pedisInfectionLinks from the looked-up option.
            set
            {
                this.pedisInfectionLinks = PEDISInfection.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Infection - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISInfectionKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISInfection pedisInfectionLinks
        {
            get
            {
                return this._pedisInfectionLinks;
            }
            set
            {
                this._pedisInfectionLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisSensationRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "s_re")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISSensation")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISSensationKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisSensationRechtsSrl
        {
            // Right PEDIS sensation as stored number from PEDISSensation.
            get
            {
                return PEDISSensation.holeAuswahlOptionSpeicherwertNumerisch(pedisSensationRechts);
            }
            // Rebuilds the sensation option from the number and assigns it.
            set
            {
                this.pedisSensationRechts = PEDISSensation.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PEDIS-Sensation - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISSensationKurz", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISSensation pedisSensationRechts
        {
            get
            {
                return this._pedisSensationRechts;
            }
            set
            {
                this._pedisSensationRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen pedisSensationLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "s_li")]
        [AnmerkungenWoerterbucheintrag("wbFussPEDISSensation")]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISSensationKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int pedisSensationLinksSrl
        {
            // Left PEDIS sensation as stored number.
            get
            {
                return PEDISSensation.holeAuswahlOptionSpeicherwertNumerisch(pedisSensationLinks);
            }
            // Assigns pedisSensationLinks from the looked-up option.
            set
            {
                this.pedisSensationLinks = PEDISSensation.holeOption(value.ToString());
            }
        }


        /// <summary>
        /// PEDIS-Sensation - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbFussPEDIS", "wbFussPEDISSensationKurz", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public PEDISSensation pedisSensationLinks
        {
            get
            {
                return this._pedisSensationLinks;
            }
            set
            {
                this._pedisSensationLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen doapRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "doap_re")]
        [AnmerkungenWoerterbucheintrag("wbOsteoarthropathieDiabetisch")]
        [Woerterbucheintrag("wbOsteoarthropathieDiabetischKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int doapRechtsSrl
        {
            // Stored number of the right DOAP answer through JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(doapRechts);
            }
            // Assigns through doapRechts, so a loaded non-yes answer can null sandersRechts and
            // levinRechts when validierungErlaubt is set.
            set
            {
                this.doapRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// DOAP - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbOsteoarthropathieDiabetischKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe doapRechts
        {
            get
            {
                return this._doapRechts;
            }
            // Order: store and announce the answer first, then reset the dependent fields.
            set
            {
                this._doapRechts = value;
                this.HinweisEigenschaftGeaendert("doapRechts");
                // Both Sanders and Levin on this side are set to null through their setters, which
                // raise their own notifications. Example: the answer changes from yes to no with
                // validierungErlaubt true, so sandersRechts and levinRechts become null; a yes
                // answer leaves them untouched.
                if (this.validierungErlaubt && !JaNeinKeineAngabe.istWertJa(value))
                {
                    this.sandersRechts = null;
                    this.levinRechts = null;
                }
            }
        }

        /// <summary>
        /// Status der Variablen doapLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "doap_li")]
        [AnmerkungenWoerterbucheintrag("wbOsteoarthropathieDiabetisch")]
        [Woerterbucheintrag("wbOsteoarthropathieDiabetischKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public int doapLinksSrl
        {
            // Stored number of the left DOAP answer.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(doapLinks);
            }
            // Assigns through doapLinks, so the left Sanders and Levin reset can run for values
            // written here.
            set
            {
                this.doapLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// DOAP - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbOsteoarthropathieDiabetischKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe doapLinks
        {
            get
            {
                return this._doapLinks;
            }
            set
            {
                this._doapLinks = value;
                this.HinweisEigenschaftGeaendert("doapLinks");
                // Same rule for the left side: a non-yes answer with validierungErlaubt set nulls
                // sandersLinks and levinLinks.
                if (this.validierungErlaubt && !JaNeinKeineAngabe.istWertJa(value))
                {
                    this.sandersLinks = null;
                    this.levinLinks = null;
                }
            }
        }


        /// <summary>
        /// Status der Variablen sandersRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "sanders_re")]
        [AnmerkungenWoerterbucheintrag("wbKlassifikationOsteoarthropathieSanders")]
        [Woerterbucheintrag("wbSanders", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int sandersRechtsSrl
        {
            // Stored number of the right Sanders option; after a DOAP reset this is computed from
            // a null option.
            get
            {
                return FussdokuSanders.holeAuswahlOptionSpeicherwertNumerisch(sandersRechts);
            }
            // Assigns through sandersRechts, which notifies; a value written here is not checked
            // against the DOAP answer.
            set
            {
                this.sandersRechts = FussdokuSanders.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Sanders - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSanders", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuSanders sandersRechts
        {
            get
            {
                return this._sandersRechts;
            }
            // Store then notify; no other field reacts to Sanders.
            set
            {
                this._sandersRechts = value;
                this.HinweisEigenschaftGeaendert("sandersRechts");
            }
        }
        
        /// <summary>
        /// Status der Variablen sandersLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "sanders_li")]
        [AnmerkungenWoerterbucheintrag("wbKlassifikationOsteoarthropathieSanders")]
        [Woerterbucheintrag("wbSanders", AuflistungenAllgemein.rechtsLinks.links)]
        public int sandersLinksSrl
        {
            // Stored number of the left Sanders option.
            get
            {
                return FussdokuSanders.holeAuswahlOptionSpeicherwertNumerisch(sandersLinks);
            }
            // Assigns sandersLinks without any check against doapLinks.
            set
            {
                this.sandersLinks = FussdokuSanders.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Sanders - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSanders", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuSanders sandersLinks
        {
            get
            {
                return this._sandersLinks;
            }
            // Store then notify for the left Sanders option.
            set
            {
                this._sandersLinks = value;
                this.HinweisEigenschaftGeaendert("sandersLinks");
            }
        }

        /// <summary>
        /// Status der Variablen levinRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "levin_re")]
        [AnmerkungenWoerterbucheintrag("wbKlassifikationOsteoarthropathieLevin")]
        [Woerterbucheintrag("wbLevin", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int levinRechtsSrl
        {
            // Stored number of the right Levin option; computed from null after a DOAP reset.
            get
            {
                return FussdokuLevin.holeAuswahlOptionSpeicherwertNumerisch(levinRechts);
            }
            // Assigns through levinRechts without checking doapRechts.
            set
            {
                this.levinRechts = FussdokuLevin.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Levin - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLevin", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuLevin levinRechts
        {
            get
            {
                return this._levinRechts;
            }
            // Store then notify; no other field reacts to Levin.
            set
            {
                this._levinRechts = value;
                this.HinweisEigenschaftGeaendert("levinRechts");
            }
        }

        /// <summary>
        /// Status der Variablen levinLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "levin_li")]
        [AnmerkungenWoerterbucheintrag("wbKlassifikationOsteoarthropathieLevin")]
        [Woerterbucheintrag("wbLevin", AuflistungenAllgemein.rechtsLinks.links)]
        public int levinLinksSrl
        {
            // Stored number of the left Levin option.
            get
            {
                return FussdokuLevin.holeAuswahlOptionSpeicherwertNumerisch(levinLinks);
            }
            // Assigns levinLinks from the looked-up option.
            set
            {
                this.levinLinks = FussdokuLevin.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Levin - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbLevin", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuLevin levinLinks
        {
            get
            {
                return this._levinLinks;
            }
            // Store then notify for the left Levin option.
            set
            {
                this._levinLinks = value;
                this.HinweisEigenschaftGeaendert("levinLinks");
            }
        }

        /// <summary>
        /// Deformitäten - Keine
        /// </summary>
        [DataMember(Name = "deform")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDeformitaetenKeine")]
        public int deformitaetenKeine
        {
            // Returned as the stored int, not converted through Umrechner like the other none
            // flags.
            get
            {
                return this._deformitaetenKeine;
            }
            // Stored without notification and without clearing the hallux, toe or other deformity
            // fields.
            set
            {
                this._deformitaetenKeine = value;
            }
        }

        /// <summary>
        /// Status der Variablen halluxValgusRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "hallux_re")]
        [Woerterbucheintrag("wbHalluxValgus", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int halluxValgusRechtsSrl
        {
            // Right hallux valgus answer as stored number through JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(halluxValgusRechts);
            }
            // Rebuilds the option from the number and assigns it.
            set
            {
                this.halluxValgusRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Hallux Valgus - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHalluxValgus", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe halluxValgusRechts
        {
            get
            {
                return this._halluxValgusRechts;
            }
            set
            {
                this._halluxValgusRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen halluxValgusLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "hallux_li")]
        [Woerterbucheintrag("wbHalluxValgus", AuflistungenAllgemein.rechtsLinks.links)]
        public int halluxValgusLinksSrl
        {
            // Left hallux valgus answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(halluxValgusLinks);
            }
            // Assigns halluxValgusLinks from the looked-up option.
            set
            {
                this.halluxValgusLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Hallux Valgus - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbHalluxValgus", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe halluxValgusLinks
        {
            get
            {
                return this._halluxValgusLinks;
            }
            set
            {
                this._halluxValgusLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen krallenHammeReiterZehenRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "zehen_re")]
        [Woerterbucheintrag("wbZehenKrallenHammerReiter", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int krallenHammeReiterZehenRechtsSrl
        {
            // Right toe deformity answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(krallenHammeReiterZehenRechts);
            }
            // Assigns krallenHammeReiterZehenRechts from the looked-up option.
            set
            {
                this.krallenHammeReiterZehenRechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        
        /// <summary>
        /// Krallenzehen/Hammerzehen/Reiterzehen - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbZehenKrallenHammerReiter", AuflistungenAllgemein.rechtsLinks.rechts)]
        public JaNeinKeineAngabe krallenHammeReiterZehenRechts
        {
            get
            {
                return this._krallenHammeReiterZehenRechts;
            }
            set
            {
                this._krallenHammeReiterZehenRechts = value;
            }
        }

        
        /// <summary>
        /// Status der Variablen krallenHammeReiterZehenLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "zehen_li")]
        [Woerterbucheintrag("wbZehenKrallenHammerReiter", AuflistungenAllgemein.rechtsLinks.links)]
        public int krallenHammerReiterZehenLinksSrl
        {
            // Left toe deformity answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(krallenHammerReiterZehenLinks);
            }
            // Assigns krallenHammerReiterZehenLinks from the looked-up option.
            set
            {
                this.krallenHammerReiterZehenLinks = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Krallenzehen/Hammerzehen/Reiterzehen - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbZehenKrallenHammerReiter", AuflistungenAllgemein.rechtsLinks.links)]
        public JaNeinKeineAngabe krallenHammerReiterZehenLinks
        {
            get
            {
                return this._krallenHammerReiterZehenLinks;
            }
            set
            {
                this._krallenHammerReiterZehenLinks = value;
            }
        }

        /// <summary>
        /// Deformität sonstige - rechts
        /// </summary>
        [DataMember(Name = "d_sonst_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDeformitaetenSonstige", AuflistungenAllgemein.rechtsLinks.rechts)]
        [ZeichenkettenKonvertierung]
        public string deformitaetenSonstigeRechts
        {
            // Returns the right other-deformities text, null until assigned.
            get
            {
                return this._deformitaetenSonstigeRechts;
            }
            // Stored as given, without notification.
            set
            {
                this._deformitaetenSonstigeRechts = value;
            }
        }

        /// <summary>
        /// Deformität sonstige - links
        /// </summary>
        [DataMember(Name = "d_sonst_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDeformitaetenSonstige", AuflistungenAllgemein.rechtsLinks.links)]
        [ZeichenkettenKonvertierung]
        public string deformitaetenSonstigeLinks
        {
            get
            {
                return this._deformitaetenSonstigeLinks;
            }
            // Left other-deformities text, stored the same way.
            set
            {
                this._deformitaetenSonstigeLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen pnp in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "pnp")]
        [AnmerkungenWoerterbucheintrag("wbPolyneuropathieMitSensibilitaetsverlust")]
        [Woerterbucheintrag("wbPolyneuropathieMitSensibilitaetsverlustKurz")]
        public int pnpSrl
        {
            // Stored number of the PNP option from FussdokuePNP; pnpBericht reads this value.
            get
            {
                return FussdokuePNP.holeAuswahlOptionSpeicherwertNumerisch(pnp);
            }
            // Rebuilds the PNP option from the number's string and assigns it.
            set
            {
                this.pnp = FussdokuePNP.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PNP
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbPolyneuropathieMitSensibilitaetsverlustKurz")]
        public FussdokuePNP pnp
        {
            get
            {
                return this._pnp;
            }
            // Stores without notification.
            set
            {
                this._pnp = value;
            }
        }

        /// <summary>
        /// PNP - Im Bericht
        /// </summary>
        [KopierenNichtErlaubt]
        public FussdokuJaNein pnpBericht
        {
            // Same reinterpretation as pavkBericht: the number from pnpSrl is looked up as a
            // FussdokuJaNein option, so the report answer is whichever FussdokuJaNein option
            // shares the PNP option's stored number.
            get {
                return FussdokuJaNein.holeOption(this.pnpSrl.ToString());
            }
        }

        /// <summary>
        /// Vibration - D1 - rechts
        /// </summary>
        [DataMember(Name = "vib_d1_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationD1", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationD1Rechts
        {
            // Returns the right D1 vibration text as stored.
            get
            {
                return this._vibrationD1Rechts;
            }
            // Stored as given, without notification or conversion.
            set
            {
                this._vibrationD1Rechts = value;
            }
        }

        
        /// <summary>
        /// Vibration - D1 - links
        /// </summary>
        [DataMember(Name = "vib_d1_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationD1", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationD1Links
        {
            get
            {
                return this._vibrationD1Links;
            }
            // Left D1 vibration text, stored as given.
            set
            {
                this._vibrationD1Links = value;
            }
        }

        /// <summary>
        /// Vibration - Malleolus - rechts
        /// </summary>
        [DataMember(Name = "vib_ma_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationMall", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationMallRechts
        {
            get
            {
                return this._vibrationMallRechts;
            }
            // Right malleolus vibration text, stored as given.
            set
            {
                this._vibrationMallRechts = value;
            }
        }

    /// <summary>
    /// Vibration - Malleolus - links
    /// </summary>
        [DataMember(Name = "vib_ma_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationMall", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationMallLinks
        {
            get
            {
                return this._vibrationMallLinks;
            }
            // Left malleolus vibration text, stored as given.
            set
            {
                this._vibrationMallLinks = value;
            }
        }

        /// <summary>
        /// Vibration - Tib. ant. - rechts
        /// </summary>
        [DataMember(Name = "vib_tib_re")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationTib", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationTibRechts
        {
            get
            {
                return this._vibrationTibRechts;
            }
            // Right tibialis vibration text, stored as given.
            set
            {
                this._vibrationTibRechts = value;
            }
        }

    /// <summary>
    /// Vibration - Tib. ant. - links
    /// </summary>
        [DataMember(Name = "vib_tib_li")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbVibration", "wbVibrationTib", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public string vibrationTibLinks
        {
            get
            {
                return this._vibrationTibLinks;
            }
            // Left tibialis vibration text, stored as given.
            set
            {
                this._vibrationTibLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen asrRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "asr_re")]
        [AnmerkungenWoerterbucheintrag("wbReflexAchillessehnen")]
        [Woerterbucheintrag("wbReflexAchillessehnenKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int asrRechtsSrl
        {
            // Right ASR as stored number from FussdokuReflex.
            get
            {
                return FussdokuReflex.holeAuswahlOptionSpeicherwertNumerisch(asrRechts);
            }
            // Rebuilds the reflex option from the number and assigns it.
            set
            {
                this.asrRechts = FussdokuReflex.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// ASR - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbReflexAchillessehnenKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuReflex asrRechts
        {
            get
            {
                return this._asrRechts;
            }
            set
            {
                this._asrRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen asrLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "asr_li")]
        [AnmerkungenWoerterbucheintrag("wbReflexAchillessehnen")]
        [Woerterbucheintrag("wbReflexAchillessehnenKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public int asrLinksSrl
        {
            // Left ASR as stored number.
            get
            {
                return FussdokuReflex.holeAuswahlOptionSpeicherwertNumerisch(asrLinks);
            }
            // Assigns asrLinks from the looked-up option.
            set
            {
                this.asrLinks = FussdokuReflex.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// ASR - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbReflexAchillessehnenKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuReflex asrLinks
        {
            get
            {
                return this._asrLinks;
            }
            set
            {
                this._asrLinks = value;
            }
        }

        /// <summary>
        /// Status der Variablen psrRechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "psr_re")]
        [AnmerkungenWoerterbucheintrag("wbReflexPatellarsehnen")]
        [Woerterbucheintrag("wbReflexPatellarsehnenKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public int psrRechtsSrl
        {
            // Right PSR as stored number from FussdokuReflex.
            get
            {
                return FussdokuReflex.holeAuswahlOptionSpeicherwertNumerisch(psrRechts);
            }
            // Rebuilds the reflex option from the number and assigns it.
            set
            {
                this.psrRechts = FussdokuReflex.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PSR - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbReflexPatellarsehnenKurz", AuflistungenAllgemein.rechtsLinks.rechts)]
        public FussdokuReflex psrRechts
        {
            get
            {
                return this._psrRechts;
            }
            set
            {
                this._psrRechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen psrLinks in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "psr_li")]
        [AnmerkungenWoerterbucheintrag("wbReflexPatellarsehnen")]
        [Woerterbucheintrag("wbReflexPatellarsehnenKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public int psrLinksSrl
        {
            // Left PSR as stored number.
            get
            {
                return FussdokuReflex.holeAuswahlOptionSpeicherwertNumerisch(psrLinks);
            }
            // Assigns psrLinks from the looked-up option.
            set
            {
                this.psrLinks = FussdokuReflex.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// PSR - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbReflexPatellarsehnenKurz", AuflistungenAllgemein.rechtsLinks.links)]
        public FussdokuReflex psrLinks
        {
            get
            {
                return this._psrLinks;
            }
            set
            {
                this._psrLinks = value;
            }
        }


        /// <summary>
        /// Status der Variablen mfk1Rechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "mfk1_re")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK1", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int mfk1RechtsSrl
        {
            // Right mfk1 monofilament answer as stored number through JaNeinKeineAngabe.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(mfk1Rechts);
            }
            // Rebuilds the option from the number and assigns it.
            set
            {
                this.mfk1Rechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - MFK1 - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK1", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe mfk1Rechts
        {
            get
            {
                return this._mfk1Rechts;
            }
            set
            {
                this._mfk1Rechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen mfk1Links in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "mfk1_li")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK1", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int mfk1LinksSrl
        {
            // Left mfk1 answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(mfk1Links);
            }
            // Assigns mfk1Links from the looked-up option.
            set
            {
                this.mfk1Links = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - MFK1 - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK1", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe mfk1Links
        {
            get
            {
                return this._mfk1Links;
            }
            set
            {
                this._mfk1Links = value;
            }
        }

        /// <summary>
        /// Status der Variablen mfk5Rechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "mfk5_re")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK5", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int mfk5RechtsSrl
        {
            // Right mfk5 answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(mfk5Rechts);
            }
            // Assigns mfk5Rechts from the looked-up option.
            set
            {
                this.mfk5Rechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - MFK5 - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK5", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe mfk5Rechts
        {
            get
            {
                return this._mfk5Rechts;
            }
            set
            {
                this._mfk5Rechts = value;
            }
        }

        
        /// <summary>
        /// Status der Variablen mfk5Links in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "mfk5_li")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK5", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int mfk5LinksSrl
        {
            // Left mfk5 answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(mfk5Links);
            }
            // Assigns mfk5Links from the looked-up option.
            set
            {
                this.mfk5Links = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - MFK5 - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentMFK5", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe mfk5Links
        {
            get
            {
                return this._mfk5Links;
            }
            set
            {
                this._mfk5Links = value;
            }
        }

        /// <summary>
        /// Status der Variablen d1Rechts in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "d1_re")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentD1", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int d1RechtsSrl
        {
            // Right d1 monofilament answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(d1Rechts);
            }
            // Assigns d1Rechts from the looked-up option.
            set
            {
                this.d1Rechts = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - D1 - rechts
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentD1", "wbRechts", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe d1Rechts
        {
            get
            {
                return this._d1Rechts;
            }
            set
            {
                this._d1Rechts = value;
            }
        }

        /// <summary>
        /// Status der Variablen d1Links in Zahl (0/1 / True/False) zum Speichern in der Datenbank
        /// </summary>
        [DataMember(Name = "d1_li")]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentD1", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public int d1LinksSrl
        {
            // Left d1 monofilament answer as stored number.
            get
            {
                return JaNeinKeineAngabe.holeAuswahlOptionSpeicherwertNumerisch(d1Links);
            }
            // Assigns d1Links from the looked-up option.
            set
            {
                this.d1Links = JaNeinKeineAngabe.holeOption(value.ToString());
            }
        }
        /// <summary>
        /// Semmes-Weinstein Monofilament 10g - D1 - links
        /// </summary>
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbSemmesWeinsteinMonofilament10g", "wbSemmesWeinsteinMonoFilamentD1", "wbLinks", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        public JaNeinKeineAngabe d1Links
        {
            get
            {
                return this._d1Links;
            }
            set
            {
                this._d1Links = value;
            }
        }

        /// <summary>
        /// Neurologie - sonstiges
        /// </summary>
        [DataMember(Name = "neur_sonst")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbNeurologie", "wbSonstiges", AuflistungenAllgemein.artWoerterbuchErsetzung.medikation)]
        [ZeichenkettenKonvertierung]
        public string neurologieSonstiges
        {
            // Returns the other neurology findings text, null until assigned.
            get
            {
                return this._neurologieSonstiges;
            }
            // Stored as given, without notification.
            set
            {
                this._neurologieSonstiges = value;
            }
        }

        /// <summary>
        /// Diagnosen
        /// </summary>
        [DataMember(Name = "diagnosen")]
        [PruefeFuesseUntersucht]
        [VomBenutzerAenderbar]
        [Woerterbucheintrag("wbDiagnosen")]
        [ZeichenkettenKonvertierung]
        public string diagnosen
        {
            // Returns the diagnosis text, an empty string on a new object because of the field
            // initializer.
            get
            {
                return this._diagnosen;
            }
            // Stored as given, without notification.
            set
            {
                this._diagnosen = value;
            }
        }

        /// <summary>
        /// Always reports false for this record type; the value is constant and not stored.
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging { get { return false; } }

        /// <summary>
        /// Returns BEZEICHNUNGXMLALIAS unchanged.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string xmlAlias { get { return BEZEICHNUNGXMLALIAS; } }

        /// <summary>
        /// Returns the static _bezeichnungTabelle, loaded from the language files with the key
        /// tblFussdokuDDG when the static field is initialized; nothing in this class reloads it
        /// afterwards.
        /// </summary>
        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle { get { return _bezeichnungTabelle; } }

        /// <summary>
        /// Bezeichnung der Tabelle
        /// </summary>
        public static string _bezeichnungTabelle
            = SprachDateien.ladeZeichenKetten("tblFussdokuDDG");

        /// <summary>
        /// Prozedur zum Datenladen
        /// </summary>
        public static string ProzedurDatenLaden
            = "datenzugriff";

        #region Konstruktoren

        /// <summary>
        /// Erstellt eine neue, leere Instanz der Fußdokumentation
        /// </summary>
        public Fussdoku()
        {

        }

        /// <summary>
        /// Erstellt eine neue Instanz der Fußdokumentation
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="untersdat">Datum</param>
        public Fussdoku(int patNum, DateTime untersdat)
        {
            // Sets the inherited patient number and examination date; every field declared in this
            // class keeps its initial value.
            this.patnummer = patNum;
            this.untersuchungsdatum = untersdat;
        }

        #endregion

        #region Fotodokumentation

        /// <summary>
        /// Holt die Foto ID eines Fotos
        /// </summary>
        /// <param name="rechtsLinks">Link, rechts</param>
        public int holeFotoID(AuflistungenAllgemein.rechtsLinks rechtsLinks)
        {
            // Starts as null, so a side value other than rechts or links falls through the default
            // branch and yields ID 0.
            Fotodokumentation fotodoku = null;

            switch (rechtsLinks)
            {
                case AuflistungenAllgemein.rechtsLinks.rechts:
                    fotodoku = this.fotodokumentationRechts;
                    break;
                case AuflistungenAllgemein.rechtsLinks.links:
                    fotodoku = this.fotodokumentationLinks;
                    break;
                default:
                    break;
            }
            // Delegates to the private overload, which maps a null record to 0.
            return holeFotoID(fotodoku);
        }

        /// <summary>
        /// Returns the record's IDFoto, or 0 for a null record; a caller cannot tell a missing
        /// record from one whose IDFoto is 0.
        /// </summary>
        private int holeFotoID(Fotodokumentation fotodoku)
        {
            int fotoID = 0;

            if (fotodoku != null)
                fotoID = fotodoku.IDFoto;

            return fotoID;
        }

        
        /// <summary>
        /// Lädt die Bilddatei zur Fotodokumentation nach
        /// </summary>
        /// <param name="fotodoku">Fotodokumentation</param>
        private void ladeBilddatei(Fotodokumentation fotodoku)
        {
            // Only a non-null record is asked to load and set its image, so clearing a photo
            // assignment never triggers a load.
            if (fotodoku != null)
                fotodoku.LadeUndSetzeFoto();
        }

        /// <summary>
        /// Setzt ein Foto aus einer Fotodokumentation in einen Bericht
        /// </summary>
        /// <param name="fotodoku">Fotodokumentation</param>
        /// <param name="rechtsLinks">Links, Rechts</param>
        public void SetzeFoto(Fotodokumentation fotodoku, AuflistungenAllgemein.rechtsLinks rechtsLinks)
        {
            // Assigns the record first, which notifies and loads the image, then sets the side's
            // flag to Umrechner.boolToInt(true); setting a flag to true never prompts in
            // pruefeFotoWertAendern. A null record still sets the flag, and side values other than
            // rechts and links change nothing.
            switch (rechtsLinks)
            {
                case AuflistungenAllgemein.rechtsLinks.rechts:
                    this.fotodokumentationRechts = fotodoku;
                    this.fotoRechts = Umrechner.boolToInt(true);
                    break;
                case AuflistungenAllgemein.rechtsLinks.links:
                    this.fotodokumentationLinks = fotodoku;
                    this.fotoLinks = Umrechner.boolToInt(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Decides whether a photo flag may change from wertAlt to wertNeu. Both are read as bools
        /// through Umrechner.intToBool; only a change from true to false while a record is assigned
        /// needs the user's confirmation.
        /// </summary>
        private bool pruefeFotoWertAendern(int wertAlt, int wertNeu, Fotodokumentation fotodoku, AuflistungenAllgemein.rechtsLinks rechtsLinks)
        {
            // Defaults to allowing the change, so every case outside the confirmation path below
            // goes through.
            bool ausfuehren = true;

            bool wertAltBool = Umrechner.intToBool(wertAlt);
            bool wertNeuBool = Umrechner.intToBool(wertNeu);

            // Shows a Yes/No warning with No preselected, using texts loaded from the language
            // files; any answer other than Yes keeps the old flag.
            if (wertAltBool == true && wertNeuBool == false && fotodoku != null)
            {
                if (QuaroVio.Allgemein.Funktionen.Meldungen.MeldungFrage.meldungFrage
                    (SprachDateien.ladeZeichenKetten("wbMeldungZuordnungFotoEntfernen"),
                    SprachDateien.ladeZeichenKetten("wbZuordnungEntfernen"),
                    System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning,
                    System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                {
                    ausfuehren = true;

                    // The record is removed before the caller stores the new flag, so after a
                    // confirmed change both the flag and the record say there is no photo.
                    entferneZuordnungFoto(rechtsLinks);
                }
                else
                    ausfuehren = false;
            }
            // True lets the calling setter store the value and notify; false makes it drop the
            // request silently.
            return ausfuehren;
        }

        /// <summary>
        /// Clears the record of the given side through its property, which notifies and skips image
        /// loading for null; other side values do nothing.
        /// </summary>
        private void entferneZuordnungFoto(AuflistungenAllgemein.rechtsLinks rechtsLinks)
        {
            switch (rechtsLinks)
            {
                case AuflistungenAllgemein.rechtsLinks.rechts:
                    this.fotodokumentationRechts = null;
                    break;
                case AuflistungenAllgemein.rechtsLinks.links:
                    this.fotodokumentationLinks = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Lösche das Bild aus der Fotodokumentation
        /// </summary>
        public void entferneZuordnungFotos(int fotoID)
        {
            // Clears every side whose record has the given photo ID, so one ID assigned to both
            // sides is removed from both.
            if (this.fotodokumentationRechts != null)
                if (this.fotodokumentationRechts.IDFoto == fotoID)
                {
                    // Order matters: the record is nulled before the flag is set to false, so
                    // pruefeFotoWertAendern sees no record and stores the flag without asking the
                    // user.
                    this.fotodokumentationRechts = null;
                    this.fotoRechts = Umrechner.boolToInt(false);
                }
            if (this.fotodokumentationLinks != null)
                if (this.fotodokumentationLinks.IDFoto == fotoID)
                {
                    // The left side follows the same order for the same reason.
                    this.fotodokumentationLinks = null;
                    this.fotoLinks = Umrechner.boolToInt(false);
                }
        }

        #endregion

        #region Prüfen Datenstände

        /// <summary>
        /// Prüft ob für Fußuntersuchung benötigte Felder eingetragen sind
        /// </summary>
        /// <returns>Gibt True zurück wenn mindestens ein Feld eingetragen wurde, sonst false</returns>
        public bool pruefeFuesseUntersucht()
        {
            // Scans the public properties of the runtime type that carry PruefeFuesseUntersucht
            // and returns true at the first one the one-argument pruefeObEigenschaftBefuellt
            // reports as filled. Reflection returns properties in no guaranteed order, so which
            // property ends the scan can vary, but the result does not.
            foreach (var eig in this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(PruefeFuesseUntersuchtAttribute))))
                if (pruefeObEigenschaftBefuellt(eig))
                    return true;
            // Reached when none of the marked properties reports filled, including the case where
            // no property carries the attribute.
            return false;
        }

        /// <summary>
        /// The lesion text counts as entered when it differs from fussLaesionenMakroangiopathie,
        /// not merely when it is non-empty. Example: "" against "" gives false, "Zeh D2" against ""
        /// gives true, and two equal non-empty texts give false.
        /// </summary>
        private bool pruefeObDatenEingetragenFussLaesionen()
        {
            return (this.fussLaesionen != this.fussLaesionenMakroangiopathie);
        }

        #endregion

        /// <summary>
        /// Overrides the base hook with an empty body, so every field keeps its declared initial
        /// value and the photo records stay null.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            // Fotodokumentation ist NULL
        }

        /// <summary>
        /// Special-cases two properties when the input is a Fussdoku and leaves everything else,
        /// including non-Fussdoku input, to the base implementation.
        /// </summary>
        public override bool pruefeObEigenschaftBefuellt(BasisEingabe tmpBasisEingabe, System.Reflection.PropertyInfo eigenschaft)
        {
            Fussdoku tmpFussdoku = tmpBasisEingabe as Fussdoku;

            if (tmpFussdoku != null)
            {
                // The lesion text is judged by pruefeObDatenEingetragenFussLaesionen, which
                // compares the two lesion texts of the current object.
                if (eigenschaft.Name == "fussLaesionen")
                    return pruefeObDatenEingetragenFussLaesionen();
                // The foot findings date is tested on tmpFussdoku with
                // pruefeObNullableDatumBefuellt, so a null date counts as not filled there.
                if (eigenschaft.Name == "fussbefundDatum")
                    return pruefeObNullableDatumBefuellt(tmpFussdoku.fussbefundDatum);
            }
            // Every other property, and any input that is not a Fussdoku, goes to the base rule.
            return base.pruefeObEigenschaftBefuellt(tmpBasisEingabe, eigenschaft);
        }

        #region DB-Funktionen

        /// <summary>
        /// Lädt einen-Datensatz einer Untersuchungsreihe der Fußdokumentation
        /// </summary>
        /// <param name="stamm">Patientenstammdaten</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <param name="signatur">Vorhandene Signatur (zum Verhindern von Ladeschleifen)</param>
        /// <returns>Datensatz</returns>
        public static Fussdoku ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            // Passes the request to the generic loader with FussdokuListe as the list type and
            // Fussdoku as the record type; what comes back when no record exists is decided there.
            return Datenzugriff.DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis
                <FussdokuListe, Fussdoku>(stamm, datum, signatur);
        }

        /// <summary>
        /// Prüft ob ein Datensatz der Fußdokumentation in die Datenbank geschriebn wurde.
        /// </summary>
        /// <param name="patNum">Patientennummer</param>
        /// <param name="datum">Untersuchungsdatum</param>
        /// <returns>Liefert true wenn der Datensatz vorhanden ist, sonst false</returns>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            // Existence check delegated with the same type pair, keyed by patient number and date.
            return Datenzugriff.DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden
                <FussdokuListe, Fussdoku>(patNum, datum);
        }

        /// <summary>
        /// Schreibt einen Datensatz der Fußdokumentation in die Datenbank
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void speichereDatensatz(Fussdoku datensatz)
        {
            // Saving is delegated to the data container with the same type pair; this class runs
            // no checks before it.
            Datenzugriff.DatenbehaelterUntersuchungsdaten.speichereDatensatz
                <FussdokuListe, Fussdoku>(datensatz);
        }

        /// <summary>
        /// Löscht einen Datensatz in der Patientenliste wenn das Untersuchungsdatum geändert wurde.
        /// </summary>
        /// <param name="datensatz">Datensatz</param>
        public static void aendereUntersuchungsdatum(Fussdoku datensatz)
        {
            // Delegates the handling of a changed examination date, with the same list and record
            // types, to the data container.
            Datenzugriff.DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum
                <FussdokuListe, Fussdoku>(datensatz);
        }

        #endregion
    }
}
