/*
 * Holds one macroangiopathy examination of a patient's legs and feet, per side and per examination
 * date, and moves it between typed answer objects and the string codes stored in the XML data
 * contract. Each stored answer has a string "Srl" property that converts to and from a typed
 * property, and the typed setter raises the base change notice. Several methods find their
 * properties by reflection through marker attributes, not by name: amputation, lesion,
 * foot-examined and not-pathological. They use these to copy amputations, fill normal findings,
 * test for content and build lesion text. The static methods at the end pass loading, existence
 * checks, saving and date changes to the generic container, using MakroangiopathieListe as the
 * list type.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Makroangiopathie;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Klassen = QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Serialized under the data contract name "vfpbasisuntersuchungsdaten" with an empty
    /// namespace, so every DataMember name below is an element name in that contract. Renaming a
    /// DataMember breaks reading records that are already stored.
    /// </summary>
    [DataContract(Namespace = "", Name = "vfpbasisuntersuchungsdaten")]
    [DatenVonPatientAttribute]
    [KlassenListeAttribute(typeof(MakroangiopathieListe))]
    [VektorAttribute("vktBein")]
    [WoerterbucheintragAttribute("wbMakroangiopathie")]
    public class Makroangiopathie : BasisUntersuchungsdatenPatient
    {
        #region class-members

        /// <summary>
        /// Resolved once, when the type is first used, through SprachDateien; bezeichnungTabelle
        /// returns this cached value.
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblMakroangiopathie");
        public static string ProzedurDatenLaden = "datenzugriff";

        #endregion class-members

        #region instance-members

        /// <summary>
        /// Backing fields. The typed properties write them and raise HinweisEigenschaftGeaendert,
        /// and the Srl properties reach them only through those typed properties.
        /// </summary>
        private JaNeinUnbekannt _fusspulsRechts;
        private JaNeinUnbekannt _fusspulsLinks;
        private JaNeinUnbekannt _ulkusGeheiltRechts;
        private JaNeinUnbekannt _ulkusGeheiltLinks;
        private Klassen.Makroangiopathie.UlkusAkut _ulkusAkutRechts;
        private Klassen.Makroangiopathie.UlkusAkut _ulkusAkutLinks;
        private JaNeinUnbekannt _amputationUnterhalbKnoechelRechts;
        private JaNeinUnbekannt _amputationUnterhalbKnoechelLinks;
        private JaNeinUnbekannt _amputationOberhalbKnoechelRechts;
        private JaNeinUnbekannt _amputationOberhalbKnoechelLinks;
        private JaNeinUnbekannt _amputationOberhalbKnieRechts;
        private JaNeinUnbekannt _amputationOberhalbKnieLinks;
        /// <summary>
        /// Ankle-arm index per side; its setter stores it only after ueberpruefeRatio accepts it.
        /// </summary>
        private double _knoechelArmIndexRechts;
        private double _knoechelArmIndexLinks;
        private JaNeinUnbekannt _bypassRechts;
        private JaNeinUnbekannt _bypassLinks;
        private Klassen.Makroangiopathie.WagnerStadien _diabetischesFusssyndromRechts;
        private Klassen.Makroangiopathie.WagnerStadien _diabetischesFusssyndromLinks;
        private JaNeinUnbekannt _arthropathieRechts;
        private JaNeinUnbekannt _arthropathieLinks;
        private JaNeinUnbekannt _claudicatio;
        /// <summary>
        /// Walking distance without symptoms; the claudicatio setter resets it to 0 whenever
        /// claudicatio is set to a value that is not yes.
        /// </summary>
        private int _gehstreckeOhneSymptome;
        /// <summary>
        /// In-memory flag only: it has no DataMember, so it is not serialized, and its setter
        /// raises no change notice.
        /// </summary>
        private bool _fotodokumentationVorhanden = false;

        #endregion instance-members

        #region Ladevorgaenge

        /// <summary>
        /// Leaves patnummer, untersuchungsdatum and the data-takeover handler at their defaults;
        /// only the other constructor sets them.
        /// </summary>
        public Makroangiopathie()
        { }

        /// <summary>
        /// Binds the record to a patient number and an examination date, and registers the static
        /// ladeDaten as the handler the base class uses to load earlier records for takeover.
        /// </summary>
        public Makroangiopathie(int patNum, DateTime untersdat)
        {
            patnummer = patNum;
            untersuchungsdatum = untersdat;
            _handlerLadeDatenUebernahme = ladeDaten;
        }

        #endregion Ladevorgaenge

        #region Eigenschaften

        #region Datenbank

        /// <summary>
        /// Serialization form of fusspulsRechts. The getter turns the typed option into its stored
        /// code, and the setter parses the code with holeOption and assigns through the typed
        /// property, so loading also raises the change notice. The not-pathological code "j" is
        /// what setzeKeinPathologischerBefund writes here.
        /// </summary>
        [DataMember(Name = "puls_re")]
        [WoerterbucheintragAttribute("wbFusspulsTastbar", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("j")]
        public string fusspulsRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(fusspulsRechts); }
            set { this.fusspulsRechts = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Typed right foot pulse. PruefeFuesseUntersucht makes it count in pruefeFuesseUntersucht,
        /// and every assignment raises HinweisEigenschaftGeaendert.
        /// </summary>
        [WoerterbucheintragAttribute("wbFusspulsTastbar", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt fusspulsRechts
        {
            get { return _fusspulsRechts; }
            set
            {
                _fusspulsRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of fusspulsLinks for the contract; like the right side, its normal value is
        /// "j".
        /// </summary>
        [DataMember(Name = "puls_li")]
        [WoerterbucheintragAttribute("wbFusspulsTastbar", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("j")]
        public string fusspulsLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(fusspulsLinks); }
            set { this.fusspulsLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbFusspulsTastbar", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt fusspulsLinks
        {
            get { return _fusspulsLinks; }
            set
            {
                _fusspulsLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of ulkusGeheiltRechts. It has no not-pathological attribute, so
        /// setzeKeinPathologischerBefund leaves healed ulcers untouched on both sides.
        /// </summary>
        [DataMember(Name = "ulk_geh_re")]
        [WoerterbucheintragAttribute("wbUlkusGangraenGeheilt", AuflistungenAllgemein.rechtsLinks.rechts)]
        public string ulkusGeheiltRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(ulkusGeheiltRechts); }
            set { this.ulkusGeheiltRechts = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Carries LaesionAttribute, so this value is read by schreibeTextLaesion and
        /// sindWerteLaesionNein.
        /// </summary>
        [WoerterbucheintragAttribute("wbUlkusGangraenGeheilt", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        public JaNeinUnbekannt ulkusGeheiltRechts
        {
            get { return _ulkusGeheiltRechts; }
            set
            {
                _ulkusGeheiltRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ulk_geh_li")]
        [WoerterbucheintragAttribute("wbUlkusGangraenGeheilt", AuflistungenAllgemein.rechtsLinks.links)]
        public string ulkusGeheiltLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(ulkusGeheiltLinks); }
            set { this.ulkusGeheiltLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbUlkusGangraenGeheilt", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        public JaNeinUnbekannt ulkusGeheiltLinks
        {
            get { return _ulkusGeheiltLinks; }
            set
            {
                _ulkusGeheiltLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of ulkusAkutRechts, parsed by UlkusAkut.holeOption rather than
        /// JaNeinUnbekannt; its normal value is "n".
        /// </summary>
        [DataMember(Name = "ulk_ak_re")]
        [WoerterbucheintragAttribute("wbUlkusGangraenAkut", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string ulkusAkutRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(ulkusAkutRechts); }
            set { this.ulkusAkutRechts = Klassen.Makroangiopathie.UlkusAkut.holeOption(value); }
        }

        /// <summary>
        /// Typed acute ulcer, right side: a lesion property, and one that counts for
        /// pruefeFuesseUntersucht.
        /// </summary>
        [WoerterbucheintragAttribute("wbUlkusGangraenAkut", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        public Klassen.Makroangiopathie.UlkusAkut ulkusAkutRechts
        {
            get { return _ulkusAkutRechts; }
            set
            {
                _ulkusAkutRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ulk_ak_li")]
        [WoerterbucheintragAttribute("wbUlkusGangraenAkut", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string ulkusAkutLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(ulkusAkutLinks); }
            set { this.ulkusAkutLinks = Klassen.Makroangiopathie.UlkusAkut.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbUlkusGangraenAkut", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        public Klassen.Makroangiopathie.UlkusAkut ulkusAkutLinks
        {
            get { return _ulkusAkutLinks; }
            set
            {
                _ulkusAkutLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of the right amputation below the ankle; its normal value is "n".
        /// </summary>
        [DataMember(Name = "ampu_un_re")]
        [WoerterbucheintragAttribute("wbAmputationUnterhalbKnoechel", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationUnterhalbKnoechelRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationUnterhalbKnoechelRechts); }
            set { this.amputationUnterhalbKnoechelRechts = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// AmputationAttribute puts this property among the six that uebernehmeAmputationen copies
        /// from another record. LaesionAttribute also lists it as a lesion.
        /// </summary>
        [WoerterbucheintragAttribute("wbAmputationUnterhalbKnoechel", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationUnterhalbKnoechelRechts
        {
            get { return _amputationUnterhalbKnoechelRechts; }
            set
            {
                _amputationUnterhalbKnoechelRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ampu_un_li")]
        [WoerterbucheintragAttribute("wbAmputationUnterhalbKnoechel", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationUnterhalbKnoechelLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationUnterhalbKnoechelLinks); }
            set { this.amputationUnterhalbKnoechelLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbAmputationUnterhalbKnoechel", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationUnterhalbKnoechelLinks
        {
            get { return _amputationUnterhalbKnoechelLinks; }
            set
            {
                _amputationUnterhalbKnoechelLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of the right amputation above the ankle, normal value "n".
        /// </summary>
        [DataMember(Name = "ampu_ob_re")]
        [WoerterbucheintragAttribute("wbAmputationOberhalbKnoechel", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationOberhalbKnoechelRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationOberhalbKnoechelRechts); }
            set { this.amputationOberhalbKnoechelRechts = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbAmputationOberhalbKnoechel", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationOberhalbKnoechelRechts
        {
            get { return _amputationOberhalbKnoechelRechts; }
            set
            {
                _amputationOberhalbKnoechelRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ampu_ob_li")]
        [WoerterbucheintragAttribute("wbAmputationOberhalbKnoechel", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationOberhalbKnoechelLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationOberhalbKnoechelLinks); }
            set { this.amputationOberhalbKnoechelLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbAmputationOberhalbKnoechel", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationOberhalbKnoechelLinks
        {
            get { return _amputationOberhalbKnoechelLinks; }
            set
            {
                _amputationOberhalbKnoechelLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of the right amputation above the knee, normal value "n".
        /// </summary>
        [DataMember(Name = "ampu_kn_re")]
        [WoerterbucheintragAttribute("wbAmputationOberhalbKnie", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationOberhalbKnieRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationOberhalbKnieRechts); }
            set { this.amputationOberhalbKnieRechts = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbAmputationOberhalbKnie", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationOberhalbKnieRechts
        {
            get { return _amputationOberhalbKnieRechts; }
            set
            {
                _amputationOberhalbKnieRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "ampu_kn_li")]
        [WoerterbucheintragAttribute("wbAmputationOberhalbKnie", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string amputationOberhalbKnieLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(amputationOberhalbKnieLinks); }
            set { this.amputationOberhalbKnieLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbAmputationOberhalbKnie", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [LaesionAttribute]
        [AmputationAttribute]
        public JaNeinUnbekannt amputationOberhalbKnieLinks
        {
            get { return _amputationOberhalbKnieLinks; }
            set
            {
                _amputationOberhalbKnieLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// Unlike the yes/no answers, the DataMember sits directly on the double, so deserialized
        /// values pass through the same setter and ratio check. It has no not-pathological
        /// attribute, so setzeKeinPathologischerBefund and setzeStandardwerte leave it unchanged.
        /// </summary>
        [DataMember(Name = "ratio_re")]
        [WoerterbucheintragAttribute("wbKnoechelArmIndex", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public double knoechelArmIndexRechts
        {
            get { return _knoechelArmIndexRechts; }
            set
            {
                // A rejected value leaves the old index in place and raises no change notice. For
                // example, 2.5 with validation allowed shows the stop message and keeps the
                // previous value, while 2.0 is stored because the test is strictly greater than 2.
                if (ueberpruefeRatio(value))
                {
                    _knoechelArmIndexRechts = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }

        [DataMember(Name = "ratio_li")]
        [WoerterbucheintragAttribute("wbKnoechelArmIndex", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public double knoechelArmIndexLinks
        {
            get { return _knoechelArmIndexLinks; }
            set
            {
                // Same rule as the right side: a value over 2 is dropped while validierungErlaubt
                // is set.
                if (ueberpruefeRatio(value))
                {
                    _knoechelArmIndexLinks = value;
                    HinweisEigenschaftGeaendert();
                }
            }
        }

        /// <summary>
        /// String form of bypassRechts, parsed through JaNeinUnbekannt; its normal value is "n".
        /// </summary>
        [DataMember(Name = "bypass_re")]
        [WoerterbucheintragAttribute("wbBypassDilatation", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string bypassRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(bypassRechts); }
            set { this.bypassRechts = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbBypassDilatation", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt bypassRechts
        {
            get { return _bypassRechts; }
            set
            {
                _bypassRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "bypass_li")]
        [WoerterbucheintragAttribute("wbBypassDilatation", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string bypassLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(bypassLinks); }
            set { this.bypassLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbBypassDilatation", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt bypassLinks
        {
            get { return _bypassLinks; }
            set
            {
                _bypassLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of the right Wagner stage, parsed by WagnerStadien.holeOption; its normal
        /// value is "gesund" rather than a yes/no code.
        /// </summary>
        [DataMember(Name = "wagner_re")]
        [WoerterbucheintragAttribute("wbFusssyndromDiabetisch", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("gesund")]
        public string diabetischesFusssyndromRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(diabetischesFusssyndromRechts); }
            set { this.diabetischesFusssyndromRechts = Klassen.Makroangiopathie.WagnerStadien.holeOption(value); }
        }

        /// <summary>
        /// Typed Wagner stage, right side. WertLeerAttribute is given "unbekannt" for this
        /// property, and setzeStandardwerte reassigns it through
        /// WagnerStadien.setzeStandardwertUnbekannt.
        /// </summary>
        [WoerterbucheintragAttribute("wbFusssyndromDiabetisch", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [WertLeerAttribute("unbekannt")]
        public Klassen.Makroangiopathie.WagnerStadien diabetischesFusssyndromRechts
        {
            get { return _diabetischesFusssyndromRechts; }
            set
            {
                _diabetischesFusssyndromRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "wagner_li")]
        [WoerterbucheintragAttribute("wbFusssyndromDiabetisch", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("gesund")]
        public string diabetischesFusssyndromLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(diabetischesFusssyndromLinks); }
            set { this.diabetischesFusssyndromLinks = Klassen.Makroangiopathie.WagnerStadien.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbFusssyndromDiabetisch", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        [WertLeerAttribute("unbekannt")]
        public Klassen.Makroangiopathie.WagnerStadien diabetischesFusssyndromLinks
        {
            get { return _diabetischesFusssyndromLinks; }
            set
            {
                _diabetischesFusssyndromLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of arthropathieRechts, normal value "n".
        /// </summary>
        [DataMember(Name = "arthrop_re")]
        [WoerterbucheintragAttribute("wbArthropathie", AuflistungenAllgemein.rechtsLinks.rechts)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string arthropathieRechtsSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(arthropathieRechts); }
            set { this.arthropathieRechts = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbArthropathie", AuflistungenAllgemein.rechtsLinks.rechts)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt arthropathieRechts
        {
            get { return _arthropathieRechts; }
            set
            {
                _arthropathieRechts = value;
                HinweisEigenschaftGeaendert();
            }
        }

        [DataMember(Name = "arthrop_li")]
        [WoerterbucheintragAttribute("wbArthropathie", AuflistungenAllgemein.rechtsLinks.links)]
        [AuspraegungNichtPathologischAttribute("n")]
        public string arthropathieLinksSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(arthropathieLinks); }
            set { this.arthropathieLinks = JaNeinUnbekannt.holeOption(value); }
        }

        [WoerterbucheintragAttribute("wbArthropathie", AuflistungenAllgemein.rechtsLinks.links)]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt arthropathieLinks
        {
            get { return _arthropathieLinks; }
            set
            {
                _arthropathieLinks = value;
                HinweisEigenschaftGeaendert();
            }
        }

        /// <summary>
        /// String form of claudicatio. Because it assigns through the typed property, deserializing
        /// or writing "n" can also reset gehstreckeOhneSymptome.
        /// </summary>
        [DataMember(Name = "claudicati")]
        [WoerterbucheintragAttribute("wbClaudicatio")]
        [AuspraegungNichtPathologischAttribute("n")]
        public string claudicatioSrl
        {
            get { return AuswahlOptionen.BasisKlassen.AuswahlOption.holeAuswahlSpeicherWert(claudicatio); }
            set { this.claudicatio = JaNeinUnbekannt.holeOption(value); }
        }

        /// <summary>
        /// Claudicatio has no side, but it still counts for pruefeFuesseUntersucht.
        /// </summary>
        [WoerterbucheintragAttribute("wbClaudicatio")]
        [PruefeFuesseUntersuchtAttribute]
        [VomBenutzerAenderbarAttribute]
        public JaNeinUnbekannt claudicatio
        {
            get { return _claudicatio; }
            set
            {
                _claudicatio = value;
                HinweisEigenschaftGeaendert();

                // Any value that istWertJa does not treat as yes clears the walking distance to 0,
                // which raises a second change notice. For this reason, in serialized data the
                // geh_ohne value only survives if it is applied after claudicatio.
                if (!JaNeinUnbekannt.istWertJa(value))
                {
                    gehstreckeOhneSymptome = 0;
                }
            }
        }

        /// <summary>
        /// Plain integer in the contract, with no validation in the setter and no foot-examined or
        /// not-pathological marker.
        /// </summary>
        [DataMember(Name = "geh_ohne")]
        [WoerterbucheintragAttribute("wbGehstreckeOhneSymptome")]
        [VomBenutzerAenderbarAttribute]
        public int gehstreckeOhneSymptome
        {
            get { return _gehstreckeOhneSymptome; }
            set
            {
                _gehstreckeOhneSymptome = value;
                HinweisEigenschaftGeaendert();
            }
        }

        #endregion Datenbank

        #region sonstiges

        /// <summary>
        /// Set by callers to record a foot photo that is not yet in the database;
        /// pruefeFotodokumentationVorhanden ORs it with the database lookup.
        /// </summary>
        public bool FotodokumentationVorhanden
        {
            get { return _fotodokumentationVorhanden; }
            set { _fotodokumentationVorhanden = value; }
        }

        #endregion sonstiges

        #region BasisUntersuchungsdatenPatient

        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get
            {
                // Always false for this record type.
                return false;
            }
        }

        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get { return BEZEICHNUNGXMLALIAS; }
        }

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }

        #endregion BasisUntersuchungsdatenPatient

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Returns false and shows a stop message only when the ratio is above 2 and
        /// validierungErlaubt is true. Every other value passes, including 0 and negative values,
        /// and so does any value while validation is off.
        /// </summary>
        private bool ueberpruefeRatio(double wertRatio)
        {
            if (wertRatio > 2 && validierungErlaubt)
            {
                MeldungStop.meldung(SprachDateien.ladeZeichenKetten("wbMeldungMakroangiopathieRatio"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the six AmputationAttribute properties from another record into this one through
        /// their public setters, so each copy raises a change notice. An argument that is not a
        /// Makroangiopathie fails the cast and lands in the catch block.
        /// </summary>
        public void uebernehmeAmputationen(BasisUntersuchungsdatenPatient datenUebernahme)
        {
            try
            {
                Makroangiopathie vfpMakroangiopathie = (Makroangiopathie)datenUebernahme;
                // Selects the properties by attribute at run time, so marking a new property with
                // AmputationAttribute adds it to the takeover without changing this method.
                IEnumerable<PropertyInfo> eigAmputationen = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(AmputationAttribute)));

                foreach (PropertyInfo eigAmp in eigAmputationen)
                {
                    // Reads each value from the source object and writes it to this one. If one
                    // property throws, the ones already copied stay changed.
                    eigAmp.SetValue(this, eigAmp.GetValue(datenUebernahme));
                }
            }
            catch (Exception fehler)
            {
                // Errors are not rethrown: the exception is logged, and the user gets the
                // dictionary message for a failed takeover.
                Fehlermeldungen.meldungNormal(fehler);
                BenachrichtigungFehler.meldungWoerterbucheintrag("wbMeldungFehlerUebernahme");
            }
        }

        /// <summary>
        /// Wraps the Wagner helper's text for the given parameter in a FeldDefinition, with no
        /// other fields set, for use as a letter field.
        /// </summary>
        public FeldDefinition arztbriefWagnerRechtsLinks(string parameter)
        {
            return new FeldDefinition { wert = Klassen.Makroangiopathie.WagnerStadien.holeAusgabeRechtsLinksKurz(parameter) };
        }

        /// <summary>
        /// Writes the not-pathological code from each attribute into its string property, and those
        /// setters parse the code into the typed values. This covers 17 properties: foot pulses
        /// "j", Wagner stages "gesund", and the rest "n". Healed ulcers, ankle-arm indices and
        /// walking distance are left as they are.
        /// </summary>
        public void setzeKeinPathologischerBefund()
        {
            IEnumerable<PropertyInfo> eigNichtPathologisch = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(AuspraegungNichtPathologischAttribute)));

            foreach (var eigenschaft in eigNichtPathologisch)
            {
                string wert = ((AuspraegungNichtPathologischAttribute)Attribute.GetCustomAttribute(eigenschaft, typeof(AuspraegungNichtPathologischAttribute))).bezeichnungAuspraegung;
                // The value is a string, so this works only because the attribute sits on the
                // string Srl properties. Putting it on a typed property would make SetValue fail.
                eigenschaft.SetValue(this, wert);
            }
        }

        /// <summary>
        /// True as soon as any foot-examined property counts as filled by
        /// pruefeObEigenschaftBefuellt, and false if none does. The properties checked are the
        /// typed side answers, both ankle-arm indices and claudicatio.
        /// </summary>
        public bool pruefeFuesseUntersucht()
        {
            IEnumerable<PropertyInfo> eigenschaften = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(PruefeFuesseUntersuchtAttribute)));

            foreach (var eigenschaft in eigenschaften)
            {
                if (pruefeObEigenschaftBefuellt(eigenschaft)) return true;
            }

            return false;
        }

        /// <summary>
        /// Both checks run every time, because the database lookup is made before the OR. The
        /// lookup uses patnummer, datumOriginal (not untersuchungsdatum) and the foot photo type.
        /// </summary>
        public bool pruefeFotodokumentationVorhanden()
        {
            bool fotoInDatenbankVorhanden = Fotodokumentation.IstFotodokumentationInDatenbankVorhanden(patnummer, datumOriginal, AuflistungenFotodokumentation.ArtFoto.Fuss);
            bool fotoBereitsVorhanden = FotodokumentationVorhanden;

            return fotoInDatenbankVorhanden || fotoBereitsVorhanden;
        }

        /// <summary>
        /// Builds one line per lesion property whose value is yes: its label, a space, the
        /// examination date in short format, and a newline. With two yes lesions you get two lines;
        /// with none you get an empty string. Lines follow the order of GetProperties.
        /// </summary>
        public string schreibeTextLaesion()
        {
            string laesionenAlsText = "";
            IEnumerable<PropertyInfo> eigenschaften = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(LaesionAttribute)));

            foreach (var eigenschaft in eigenschaften)
            {
                // Each lesion value is read by reflection and treated as JaNeinUnbekannt for the
                // yes test.
                if (JaNeinUnbekannt.istWertJa((JaNeinUnbekannt)eigenschaft.GetValue(this)))
                    laesionenAlsText += BasisEingabe.erstelleBeschriftung(eigenschaft) + " " + untersuchungsdatum.ToShortDateString() + Environment.NewLine;
            }

            return laesionenAlsText;
        }

        /// <summary>
        /// True only if every lesion property is no. A single yes or unknown value, healed ulcers
        /// included, returns false at once.
        /// </summary>
        public bool sindWerteLaesionNein()
        {
            IEnumerable<PropertyInfo> eigenschaften = this.GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(LaesionAttribute)));

            foreach (var eigenschaft in eigenschaften)
            {
                if (!JaNeinUnbekannt.istWertNein((JaNeinUnbekannt)eigenschaft.GetValue(this))) return false;
            }

            return true;
        }

        /// <summary>
        /// Runs each answer through its type's setzeStandardwertUnbekannt with its current value
        /// and assigns the result through the property, so every line raises a change notice.
        /// Ankle-arm indices and walking distance are not touched.
        /// </summary>
        protected override void setzeStandardwerte()
        {
            fusspulsLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(fusspulsLinks);
            fusspulsRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(fusspulsRechts);

            ulkusAkutLinks = Klassen.Makroangiopathie.UlkusAkut.setzeStandardwertUnbekannt(ulkusAkutLinks);
            ulkusAkutRechts = Klassen.Makroangiopathie.UlkusAkut.setzeStandardwertUnbekannt(ulkusAkutRechts);
            ulkusGeheiltLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(ulkusGeheiltLinks);
            ulkusGeheiltRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(ulkusGeheiltRechts);

            amputationOberhalbKnieLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationOberhalbKnieLinks);
            amputationOberhalbKnieRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationOberhalbKnieRechts);
            amputationOberhalbKnoechelLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationOberhalbKnoechelLinks);
            amputationOberhalbKnoechelRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationOberhalbKnoechelRechts);
            amputationUnterhalbKnoechelLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationUnterhalbKnoechelLinks);
            amputationUnterhalbKnoechelRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(amputationUnterhalbKnoechelRechts);

            bypassLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(bypassLinks);
            bypassRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(bypassRechts);

            arthropathieLinks = JaNeinUnbekannt.setzeStandardwertUnbekannt(arthropathieLinks);
            arthropathieRechts = JaNeinUnbekannt.setzeStandardwertUnbekannt(arthropathieRechts);

            // Assigning claudicatio here also clears gehstreckeOhneSymptome if the result is not
            // yes.
            claudicatio = JaNeinUnbekannt.setzeStandardwertUnbekannt(claudicatio);

            diabetischesFusssyndromLinks = Klassen.Makroangiopathie.WagnerStadien.setzeStandardwertUnbekannt(diabetischesFusssyndromLinks);
            diabetischesFusssyndromRechts = Klassen.Makroangiopathie.WagnerStadien.setzeStandardwertUnbekannt(diabetischesFusssyndromRechts);
        }

        /// <summary>
        /// The || short-circuits, so the photo check, and with it the database query, runs only
        /// when the base check finds no data.
        /// </summary>
        public override bool pruefeObDatenEingetragen()
        {
            return (base.pruefeObDatenEingetragen() || pruefeFotodokumentationVorhanden());
        }

        #endregion Methoden

        #region Datenbanken-Schnittstelle

        /// <summary>
        /// Delegates to the generic container with the list and record types. The stamp, the date
        /// and the signature are passed through unchanged.
        /// </summary>
        public static Makroangiopathie ladeDatensatz(Stamm stamm, DateTime datum, Signatur signatur)
        {
            return DatenbehaelterUntersuchungsdaten.ladeDatensatzMitErgebnis<MakroangiopathieListe, Makroangiopathie>(stamm, datum, signatur);
        }

        /// <summary>
        /// Existence check by patient number and date, delegated to the generic container.
        /// </summary>
        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<MakroangiopathieListe, Makroangiopathie>(patNum, datum);
        }

        /// <summary>
        /// Assigns the static Termin handler before the generic loader runs. The assignment stays
        /// in place after the call, because it is static rather than per record. This is the method
        /// the second constructor registers for data takeover, and it passes
        /// "uebernahmeMakroangiopathie" as the mask key.
        /// </summary>
        public static TerminListe ladeDaten(int patNum)
        {
            Termin._handlerTerminUntermaske = Termin.setzeMakroangiopathie;
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<MakroangiopathieListe, Makroangiopathie>(patNum, "uebernahmeMakroangiopathie");
        }

        /// <summary>
        /// Same loading path as ladeDaten, with the same static handler, but with the
        /// "fusslaesionen" key for the foot documentation.
        /// </summary>
        public static TerminListe ladeLaesionenFussdoku(int patNum)
        {
            Termin._handlerTerminUntermaske = Termin.setzeMakroangiopathie;
            return DatenbehaelterUntersuchungsdaten.ladeTermineZuUntermaske<MakroangiopathieListe, Makroangiopathie>(patNum, "fusslaesionen");
        }

        /// <summary>
        /// Saving is left entirely to the generic container; nothing is validated here first.
        /// </summary>
        public static void speichereDatensatz(Makroangiopathie datensatz)
        {
            DatenbehaelterUntersuchungsdaten.speichereDatensatz<MakroangiopathieListe, Makroangiopathie>(datensatz);
        }

        /// <summary>
        /// The date is changed in the container first and the foot photos are then adjusted, which
        /// keeps photos linked to the record's new date.
        /// </summary>
        public static void aendereUntersuchungsdatum(Makroangiopathie datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<MakroangiopathieListe, Makroangiopathie>(datensatz);
            Fotodokumentation.passeUntersuchungsdatumAn(datensatz);
        }

        #endregion Datenbanken-Schnittstelle
    }
}
