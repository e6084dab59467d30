//Konvention: Konstanten sind Schluesselwoerter die grossgeschrieben werden und mit SCHLUESSEL beginnen
namespace QuaroVio.Konstanten
{
    /// <summary>
    /// Database table names as string constants. Because they are const, each referencing assembly
    /// copies the value in at compile time. After a table name changes, every assembly using it
    /// must be rebuilt, or it keeps querying the old name.
    /// </summary>
    public static class Tabellenschluessel
    {
        /// <summary>
        /// Constant names are uppercased and drop the tbl prefix, while values keep the exact table
        /// spelling, so the two do not always match. For example, SCHLUESSELTABELLEAUGENBEFUNDE
        /// maps to tblAugenbefundeDetail, with a Detail suffix the constant name lacks. Search by
        /// value when looking for where a table is used.
        /// </summary>
        public const string SCHLUESSELTABELLEAUGENBEFUNDE = "tblAugenbefundeDetail";
        public const string SCHLUESSELTABELLEARZTBRIEFEMPFAENGER = "tblArztbriefempfaenger";
        public const string SCHLUESSELTABELLEARZTBRIEFEMPFAENGERPATIENT = "tblArztbriefempfaengerPatient";
        public const string SCHLUESSELTABELLEBASALRATEBISHER = "tblBasalrateBisher";
        public const string SCHLUESSELTABELLEBASALRATEEMPFOHLEN = "tblBasalrateEmpfohlen";
        /// <summary>
        /// The value leaves out the Insulin part of the constant name: it is
        /// tblMinimaldokumentation, so a text search for tblInsulinMinimaldokumentation finds
        /// nothing.
        /// </summary>
        public const string SCHLUESSELTABELLEINSULINMINIMALDOKUMENTATION = "tblMinimaldokumentation";
        public const string SCHLUESSELTABELLEBLUTDRUCKLANGZEITMESSUNG = "tblBlutdruckLangzeitmessung";
        public const string SCHLUESSELTABELLEDATENSATZSPERRUNG = "tblDatensatzSperrung";
        public const string SCHLUESSELTABELLECGMS = "tblCGMS";
        public const string SCHLUESSELTABELLECGMSWERTE = "tblCGMSWerte";
        public const string SCHLUESSELTABELLECOPING = "tblCoping";
        public const string SCHLUESSELTABELLEDIAGNOSEN = "tblDiagnosen";
        public const string SCHLUESSELTABELLEFOTODOKUMENTATION =  "tblFotodokumentation";
        public const string SCHLUESSELTABELLEFUNKTIONSTESTE =  "tblFunktionsteste";
        public const string SCHLUESSELTABELLEFUSSDOKUDDG =  "tblFussdokuDDG";
        public const string SCHLUESSELTABELLEGEHIRN = "tblGehirn";
        public const string SCHLUESSELTABELLEGESUNDHEITSAPPS = "tblGesundheitsApps";
        /// <summary>
        /// The value is spelled tblHyperthyreose, unlike the constant name; use the constant rather
        /// than retyping the string.
        /// </summary>
        public const string SCHLUESSELTABELLEHYPERTHYROESE =   "tblHyperthyreose";
        public const string SCHLUESSELTABELLEIMPFUNG =   "tblImpfung";
        public const string SCHLUESSELTABELLEINKLUSION = "tblInklusion";
        public const string SCHLUESSELTABELLEINSULINFREI =  "tblInsulinFrei";
        public const string SCHLUESSELTABELLEINSULINICT =  "tblInsulinICT";
        public const string SCHLUESSELTABELLEINSULINMISCH =  "tblInsulinMisch";
        public const string SCHLUESSELTABELLEINSULINPUMPE =  "tblInsulinPumpe";
        public const string SCHLUESSELTABELLEKICKCOVID = "tblKickCovid";
        /// <summary>
        /// The short constant name holds the long value tblKoronareHerzkrankheit.
        /// </summary>
        public const string SCHLUESSELTABELLEKHK =  "tblKoronareHerzkrankheit";
        public const string SCHLUESSELTABELLEKOSTENTRAEGER = "tblKostentraeger";
        /// <summary>
        /// This entry sits among the K names, out of alphabetical order; declaration order has no
        /// effect on any value.
        /// </summary>
        public const string SCHLUESSELTABELLEARZTBRIEFEGEDRUCKT =  "tblArztbriefeGedruckt";
        public const string SCHLUESSELTABELLELABORUNTERSUCHUNG =  "tblLaborUntersuchung";
        public const string SCHLUESSELTABELLELABORZUSATZ =  "tblLaborZusatz";
        public const string SCHLUESSELTABELLEMAKROANGIOPATHIE = "tblMakroangiopathie";
        public const string SCHLUESSELTABELLEMEDIKATION =  "tblMedikation";
        public const string SCHLUESSELTABELLEMEDIKATIONPRAEVENTIV = "tblMedikationPraeventiv";
        public const string SCHLUESSELTABELLEMETABOLISCHECHIRURGIE =  "tblMetabolischeChirurgie";
        public const string SCHLUESSELTABELLEMUKOVISZIDOSE = "tblMukoviszidose";
        public const string SCHLUESSELTABELLENEPHROPATHIE =  "tblNephropathie";
        public const string SCHLUESSELTABELLENEUROPATHIE = "tblNeuropathie";
        public const string SCHLUESSELTABELLENOTIZEN =  "tblNotizen";
        /// <summary>
        /// The constant name is shortened, but the value is the full
        /// tblPsychologischPsychiatrischeMitbetreuung.
        /// </summary>
        public const string SCHLUESSELTABELLEPSYCHMITBETREUUNG = "tblPsychologischPsychiatrischeMitbetreuung";
        public const string SCHLUESSELTABELLEPSYCHOSOZIALESUMFELD =  "tblPsychosozialesUmfeld";
        public const string SCHLUESSELTABELLEREHA =  "tblReha";
        public const string SCHLUESSELTABELLESCHULUNG =  "tblSchulung";
        public const string SCHLUESSELTABELLESCHWANGERSCHAFT = "tblSchwangerschaft";
        public const string SCHLUESSELTABELLESONOGRAPHIELEBER =  "tblSonographieLeber";
        public const string SCHLUESSELTABELLESONOGRAPHIESCHILDDRUESE = "tblSonographieSchilddruese";
        public const string SCHLUESSELTABELLESTAMM = "tblStamm";
        public const string SCHLUESSELTABELLESTATIONAER =  "tblStationaereTage";
        public const string SCHLUESSELTABELLEUEBERWEISUNG =  "tblUeberweisung";
        public const string SCHLUESSELTABELLEVERLAUF =  "tblVerlauf";
        /// <summary>
        /// The three Verwandte tables share the tblVerwandte prefix; STAMM maps to
        /// tblVerwandteStammdaten, not tblVerwandteStamm.
        /// </summary>
        public const string SCHLUESSELTABELLEVERWANDTEKETT = "tblVerwandteKett";
        public const string SCHLUESSELTABELLEVERWANDTESTAMM = "tblVerwandteStammdaten";
        public const string SCHLUESSELTABELLEVERWANDTEVERLAUF =  "tblVerwandteVerlauf";


        /// <summary>
        /// Values from here on start with tblSystem, except SCHLUESSELTABELLEVERSION (tblVersion)
        /// and SCHLUESSELTABELLETRANSFEREMPFAENGER (tblTransferEmpfaenger).
        /// </summary>
        public const string SCHLUESSELTABELLEEIGENEMASKENDEFINITIONTABELLEN = "tblSystemEigeneMaskeTabellenDefinition";
        public const string SCHLUESSELTABELLEEIGENEMASKENDEFINITIONREITER = "tblSystemEigeneMaskeTabellenReiter";
        /// <summary>
        /// Unlike its two neighbours, this constant reads EIGENEMASKE, not EIGENEMASKEN, and its
        /// value has Tabelle, not Tabellen. Keep the exact spelling when matching it against the
        /// other two.
        /// </summary>
        public const string SCHLUESSELTABELLEEIGENEMASKEDEFINITIONSTEUERELEMENTE = "tblSystemEigeneMaskeTabelleSteuerelemente";
        public const string SCHLUESSELTABELLESYSTEMABDICABL = "tblSystemAbdicabl";
        public const string SCHLUESSELTABELLESYSTEMANMELDEFEHLER = "tblSystemAnmeldeFehler";
        public const string SCHLUESSELTABELLESYSTEMANMELDUNG = "tblSystemAnmeldung";
        public const string SCHLUESSELTABELLESYSTEMDICTION = "tblSystemDiction";
        public const string SCHLUESSELTABELLESYSTEMHINTERGRUND = "tblSystemHintergrund";
        public const string SCHLUESSELTABELLESYSTEMIMPORTEINSTELL = "tblSystemImportEinstell";
        /// <summary>
        /// The only value in this group without the System infix.
        /// </summary>
        public const string SCHLUESSELTABELLEVERSION = "tblVersion";
        /// <summary>
        /// The constant name uses LICENCE, but the value is tblSystemLizenz.
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMLICENCE = "tblSystemLizenz";
        public const string SCHLUESSELTABELLESYSTEMMAXID = "tblSystemMaxID";

        /// <summary>
        /// die Einheiten der Parameterfelder
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMEINHEIT = "tblSystemEinheit";

        /// <summary>
        /// die Normalbereiche des HbA1c (auch fuer den Grafischen Verlauf von Bedeutung)
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMHBA1CNORMALBEREICH = "tblSystemHbA1cNormalbereich";
        /// <summary>
        /// tblSystemGrafikProfil is a prefix of tblSystemGrafikProfilParameter, so prefix matching
        /// on the first name also matches the parameter table.
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMGRAFIKPROFIL = "tblSystemGrafikProfil";
        public const string SCHLUESSELTABELLESYSTEMPOSTLEITZAHLEN = "tblSystemPostleitzahlen";
        public const string SCHLUESSELTABELLESYSTEMGRAFIKPROFILPARAMETER =   "tblSystemGrafikProfilParameter";
        public const string SCHLUESSELTABELLESYSTEMSERIENBRIEFE = "tblSystemSerienbriefe";
        public const string SCHLUESSELTABELLESYSTEMTEXTBAUSTEINE = "tblSystemTextbausteine";
        public const string SCHLUESSELTABELLESYSTEMUMLAUTE = "tblSystemUmlaute";
        public const string SCHLUESSELTABELLESYSTEMWATCHDOG = "tblSystemWatchdog";
        /// <summary>
        /// The value ends in Docvorlagen and does not contain the WORDVORLAGE wording of the
        /// constant name.
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMWORDVORLAGE = "tblSystemDPVDocvorlagen";
        /// <summary>
        /// ZusammenfassungFelder and ZusammenfassungProfile differ only in their last word; check
        /// which one a query needs.
        /// </summary>
        public const string SCHLUESSELTABELLESYSTEMZUSAMMENFASSUNGFELDER = "tblSystemZusammenfassungFelder";
        public const string SCHLUESSELTABELLESYSTEMZUSAMMENFASSUNGPROFILE = "tblSystemZusammenfassungProfile";

        /// <summary>
        /// Die Uebermittlungsempfaenger
        /// 
        /// </summary>
        public const string SCHLUESSELTABELLETRANSFEREMPFAENGER = "tblTransferEmpfaenger";

    }
}
