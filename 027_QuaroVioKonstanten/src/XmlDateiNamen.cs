/*
 * Supplies fixed string names, a few of them complete ".xml" file names, grouped under prefixes
 * that end in a dot. Each public name joins a group prefix and a leaf name, so JANEIN evaluates to
 * "Allgemein.JaNein". Most prefixes are private, so callers see only the finished names.
 * VERZEICHNISREFERENZ and VERZEICHNISROTELISTE are the exceptions. No member holds state or runs
 * code, and every value is fixed at compile time.
 */
namespace QuaroVio.Konstanten
{
    /// <summary>
    /// The class is static and holds only const fields, so it cannot be instantiated. C# inlines
    /// const values at each use, so another assembly that reads a changed value keeps the old one
    /// until it is recompiled.
    /// </summary>
    public static class XmlDateiNamen
    {   
        /// <summary>
        /// The trailing dot is part of the prefix literal, so leaves are appended with no
        /// separator. Dropping the dot would turn JANEIN into "AllgemeinJaNein".
        /// </summary>
        private const string VERZEICHNISALLGEMEIN = "Allgemein.";
        /// <summary>
        /// Joining two const strings is itself a constant expression, so these fields can still be
        /// used in switch case labels and attribute arguments.
        /// </summary>
        public const string JANEIN = VERZEICHNISALLGEMEIN + "JaNein";
        public const string JANEINUNBEKANNT = VERZEICHNISALLGEMEIN + "JaNeinUnbekannt";
        public const string JANEINKEINEANGABE = VERZEICHNISALLGEMEIN + "JaNeinKeineAngabe";
        public const string JANEINKONTRAINDIKATION = VERZEICHNISALLGEMEIN + "JaNeinKontraindikation";
        public const string JANEINLEER = VERZEICHNISALLGEMEIN + "JaNeinLeer";
        public const string LAENDER = VERZEICHNISALLGEMEIN + "Laender";
        public const string MONATE = VERZEICHNISALLGEMEIN + "Monate";
        public const string SPRACHEN = VERZEICHNISALLGEMEIN + "Sprachen";
        public const string AUSRICHTUNG = VERZEICHNISALLGEMEIN + "Ausrichtung";
        /// <summary>
        /// The leaf is singular, so DATENTYPEN evaluates to "Allgemein.Datentyp"; the plural
        /// appears only in the field name.
        /// </summary>
        public const string DATENTYPEN = VERZEICHNISALLGEMEIN + "Datentyp";
        public const string OPERATOR = VERZEICHNISALLGEMEIN + "Operator";

        /// <summary>
        /// Editing a prefix literal changes the value of every constant built from it; here that
        /// would change both Augenbefund names at once.
        /// </summary>
        private const string VERZEICHNISAUGENBEFUND = "Augenbefund.";
        public const string AUGENBEHANDLUNG = VERZEICHNISAUGENBEFUND + "Augenbehandlung";
        public const string AUGENUNTERSUCHUNG = VERZEICHNISAUGENBEFUND + "Augenuntersuchung";

        /// <summary>
        /// The three values are "Arztbrief.ArztbriefBloecke", "Arztbrief.ArztbriefArt" and
        /// "Arztbrief.ArztbriefLayout". Each leaf repeats the group word, which the Augenbefund
        /// leaves above do not do.
        /// </summary>
        private const string VERZEICHNISARZTBRIEF = "Arztbrief.";
        public const string ARZTBRIEFBLOECKE = VERZEICHNISARZTBRIEF + "ArztbriefBloecke";
        public const string ARZTBRIEFART = VERZEICHNISARZTBRIEF + "ArztbriefArt";
        public const string ARZTBRIEFLAYOUT = VERZEICHNISARZTBRIEF + "ArztbriefLayout";

        /// <summary>
        /// CGMSGERAET evaluates to "CGMS.Geraet". CGMSGRAFIKEN and CGMSFILTERZEIT further down also
        /// carry CGMS in their field names, but they resolve under "Grafiken.", not under this
        /// prefix.
        /// </summary>
        private const string VERZEICHNISCGMS = "CGMS.";
        public const string CGMSGERAET = VERZEICHNISCGMS + "Geraet";

        /// <summary>
        /// DDGEXCELEXPORT uses a leaf whose word order differs from its field name, giving
        /// "DDGAnerkennung.ExportExcelDDG".
        /// </summary>
        private const string VERZEICHNISDDGANERKENNUNG = "DDGAnerkennung.";
        public const string DDGARTBASISANERKENNUNGDIABETOLOGIKUM = VERZEICHNISDDGANERKENNUNG + "ArtBasisAnerkennungDiabetologikum";
        public const string DDGEXCELEXPORT = VERZEICHNISDDGANERKENNUNG + "ExportExcelDDG";

        /// <summary>
        /// DIABETESPASSFELDER ("DiabetesPass.PassFelder") and DIABETESPASSARTFELDER
        /// ("DiabetesPass.ArtPassFelder") are distinct strings. The leaf, not the field name,
        /// decides which value a caller gets.
        /// </summary>
        private const string VERZEICHNISDIABETESPASS = "DiabetesPass.";
        public const string DIABETESPASSART = VERZEICHNISDIABETESPASS + "ArtPass";
        public const string DIABETESPASSARTFELDER = VERZEICHNISDIABETESPASS + "ArtPassFelder";
        public const string DIABETESPASSFELDER = VERZEICHNISDIABETESPASS + "PassFelder";
        public const string DIABETESPASSFORMEN = VERZEICHNISDIABETESPASS + "PassFormen";

        /// <summary>
        /// This group holds ten names. The three SchemaDateinameBenennung leaves differ only in
        /// their last word: Export, Bestandteil and Eigenschaft.
        /// </summary>
        private const string VERZEICHNISDICTION = "Diction.";
        public const string DICTIONFORMELGFR = VERZEICHNISDICTION + "FormelGfr";
        public const string DICTIONSDSBLUTDRUCK = VERZEICHNISDICTION + "SdsBlutdruck";
        public const string DICTIONSDSTABELLE = VERZEICHNISDICTION + "SdsTabelle";
        public const string DICTIONSDSREFERENZWERTE = VERZEICHNISDICTION + "SdsReferenzwerte";
        public const string DICTIONPUMPERICHTUNGBERECHNUNG = VERZEICHNISDICTION + "PumpeRichtungBerechnung";
        public const string DICTIONDATENSICHERUNGZEITPUNKT = VERZEICHNISDICTION + "DatensicherungZeitpunkt";
        public const string DICTIONSCHEMADATEINAMEBENENNUNGEXPORT = VERZEICHNISDICTION + "SchemaDateinameBenennungExport";
        public const string DICTIONSCHEMADATEINAMEBENENNUNGBESTANDTEIL = VERZEICHNISDICTION + "SchemaDateinameBenennungBestandteil";
        public const string DICTIONSCHEMADATEINAMEBENENNUNGEIGENSCHAFT = VERZEICHNISDICTION + "SchemaDateinameBenennungEigenschaft";
        public const string DICTIONEINSTELLUNGARZTBRIEFEXPORTDOKUMENTE = VERZEICHNISDICTION + "EinstellungArztbriefExportDokumente";

        /// <summary>
        /// The leaves are singular, as in "EigeneMasken.ArtSteuerelementEigeneMaske", while both
        /// field names end in the plural EIGENEMASKEN.
        /// </summary>
        private const string VERZEICHNISEIGENEMASKEN = "EigeneMasken.";
        public const string ARTSTEUERELEMENTEIGENEMASKEN = VERZEICHNISEIGENEMASKEN + "ArtSteuerelementEigeneMaske";
        public const string ARTOPTIONEIGENEMASKEN = VERZEICHNISEIGENEMASKEN + "ArtOptionEigeneMaske";

        /// <summary>
        /// This is the largest group. Every value starts with "Einheiten.", and almost every leaf
        /// starts with "Einheit_" in lower-case underscore style, unlike the mixed-case leaves
        /// elsewhere.
        /// </summary>
        private const string VERZEICHNISEINHEITEN = "Einheiten.";
        /// <summary>
        /// Field names and leaves are spelled independently. EINHEITENIMMUNOLOGIEBELEGZELLEN
        /// evaluates to "Einheiten.Einheit_ak_beleg", so search by value rather than by field name
        /// when following a name through the code.
        /// </summary>
        public const string EINHEITENIMMUNOLOGIEBELEGZELLEN = VERZEICHNISEINHEITEN + "Einheit_ak_beleg";
        public const string EINHEITENIMMUNOLOGIEGAD = VERZEICHNISEINHEITEN + "Einheit_ak_gad";
        public const string EINHEITENIMMUNOLOGIEIGA = VERZEICHNISEINHEITEN + "Einheit_ak_glia_a";
        public const string EINHEITENIMMUNOLOGIEIGG = VERZEICHNISEINHEITEN + "Einheit_ak_glia_g";
        public const string EINHEITENIMMUNOLOGIEIA2 = VERZEICHNISEINHEITEN + "Einheit_ak_ia2";
        public const string EINHEITENIMMUNOLOGIEICA = VERZEICHNISEINHEITEN + "Einheit_ak_ica";
        public const string EINHEITENIMMUNOLOGIEIAA = VERZEICHNISEINHEITEN + "Einheit_ak_insulin";
        public const string EINHEITENIMMUNOLOGIEKUHMILCH = VERZEICHNISEINHEITEN + "Einheit_ak_kuhmilc";
        public const string EINHEITENIMMUNOLOGIENNR = VERZEICHNISEINHEITEN + "Einheit_ak_nnr";
        /// <summary>
        /// Here the field suffix and the leaf share no letters. EINHEITENIMMUNOLOGIETPO gives
        /// "Einheiten.Einheit_ak_sd_mak", so renaming either side does not change the other.
        /// </summary>
        public const string EINHEITENIMMUNOLOGIETPO = VERZEICHNISEINHEITEN + "Einheit_ak_sd_mak";
        public const string EINHEITENIMMUNOLOGIETAK = VERZEICHNISEINHEITEN + "Einheit_ak_sd_tak";
        public const string EINHEITENIMMUNOLOGIETRAK = VERZEICHNISEINHEITEN + "Einheit_ak_sd_tra";
        public const string EINHEITENIMMUNOLOGIETGAIGA = VERZEICHNISEINHEITEN + "Einheit_ak_ttga";
        public const string EINHEITENIMMUNOLOGIETGAIGG = VERZEICHNISEINHEITEN + "Einheit_ak_tga_igg";
        public const string EINHEITENIMMUNOLOGIEZNT8 = VERZEICHNISEINHEITEN + "Einheit_ak_znt8";
        public const string EINHEITENIMMUNOLOGIEENDOMYSIUM = VERZEICHNISEINHEITEN + "Einheit_ak_endom";
        public const string EINHEITENIMMUNOLOGIEIGAGESAMT = VERZEICHNISEINHEITEN + "Einheit_ak_igages";
        public const string EINHEITENGGT = VERZEICHNISEINHEITEN + "Einheit_ggt";
        public const string EINHEITENGOT = VERZEICHNISEINHEITEN + "Einheit_got";
        public const string EINHEITENGPT = VERZEICHNISEINHEITEN + "Einheit_gpt";
        public const string EINHEITENFT3 = VERZEICHNISEINHEITEN + "Einheit_sd_ft3";
        public const string EINHEITENFT4 = VERZEICHNISEINHEITEN + "Einheit_sd_fte";
        public const string EINHEITENT3 = VERZEICHNISEINHEITEN + "Einheit_sd_t3";
        public const string EINHEITENT4 = VERZEICHNISEINHEITEN + "Einheit_sd_t4";
        public const string EINHEITENTSH = VERZEICHNISEINHEITEN + "Einheit_sd_tsh";
        /// <summary>
        /// The two GFR constants point at different leaves, "Einheit_gfr" and "Einheit_ecc", so
        /// they are not aliases of each other.
        /// </summary>
        public const string EINHEITENGFRBERECHNET = VERZEICHNISEINHEITEN + "Einheit_gfr";
        public const string EINHEITENGFRGEMESSEN = VERZEICHNISEINHEITEN + "Einheit_ecc";
        public const string EINHEITENKREATININ = VERZEICHNISEINHEITEN + "Einheit_krea";
        public const string EINHEITENURINALBUMIN = VERZEICHNISEINHEITEN + "Einheit_urin_album";
        public const string EINHEITENURINALBUMINKONZENTRATION = VERZEICHNISEINHEITEN + "Einheit_ua_konz";
        public const string EINHEITENURINALBUMINSAMMEL = VERZEICHNISEINHEITEN + "Einheit_ua_samm";
        public const string EINHEITENURINALBUMINACR = VERZEICHNISEINHEITEN + "Einheit_ua_acr";
        public const string EINHEITENCYSTATINC = VERZEICHNISEINHEITEN + "Einheit_cysc";
        public const string EINHEITENEISEN = VERZEICHNISEINHEITEN + "Einheit_eisen";
        public const string EINHEITENFERRITIN = VERZEICHNISEINHEITEN + "Einheit_ferritin";
        public const string EINHEITENTRANSFERRIN = VERZEICHNISEINHEITEN + "Einheit_transferrin";
        public const string EINHEITENBIKARBONAT = VERZEICHNISEINHEITEN + "Einheit_bikarb_blu";
        public const string EINHEITENBETAOHBUTYRAT = VERZEICHNISEINHEITEN + "Einheit_hydrbut";
        public const string EINHEITENHAEMOGLOBIN = VERZEICHNISEINHEITEN + "Einheit_hb";
        public const string EINHEITENHAEMATOKRIT = VERZEICHNISEINHEITEN + "Einheit_hk";
        public const string EINHEITENERYTHROZYTEN = VERZEICHNISEINHEITEN + "Einheit_ery";
        public const string EINHEITENLEUKOZYTEN = VERZEICHNISEINHEITEN + "Einheit_leuko";
        public const string EINHEITENTHROMBOZYTEN = VERZEICHNISEINHEITEN + "Einheit_thrombo";
        public const string EINHEITENCRP = VERZEICHNISEINHEITEN + "Einheit_crp";
        public const string EINHEITENHOMOCYSTEIN = VERZEICHNISEINHEITEN + "Einheit_homocystein";
        public const string EINHEITENVITAMINB12 = VERZEICHNISEINHEITEN + "Einheit_vitaminb12";
        public const string EINHEITENVITAMIND = VERZEICHNISEINHEITEN + "Einheit_vitamind";
        public const string EINHEITENHARNSAEURE = VERZEICHNISEINHEITEN + "Einheit_harnsaeure";
        /// <summary>
        /// These three fields start with EINHEIT, without the plural EN. They still use the same
        /// "Einheiten." prefix as their neighbours, for example "Einheiten.Einheit_ck".
        /// </summary>
        public const string EINHEITCREATINKINASE = VERZEICHNISEINHEITEN + "Einheit_ck";
        public const string EINHEITAMYLASE = VERZEICHNISEINHEITEN + "Einheit_amylase";
        public const string EINHEITLIPASE = VERZEICHNISEINHEITEN + "Einheit_lipase";
        /// <summary>
        /// The field name and the leaf differ here too: EINHEITENLIPIDE evaluates to
        /// "Einheiten.Einheit_chol".
        /// </summary>
        public const string EINHEITENLIPIDE = VERZEICHNISEINHEITEN + "Einheit_chol";
        public const string EINHEITENTRIGLYCERIDE = VERZEICHNISEINHEITEN + "Einheit_tg";
        public const string EINHEITENLPA = VERZEICHNISEINHEITEN + "Einheit_lpa";
        public const string EINHEITENAPOB = VERZEICHNISEINHEITEN + "Einheit_apob";
        public const string EINHEITENKOHLENHYDRATE = VERZEICHNISEINHEITEN + "Einheit_be";
        public const string EINHEITENBLUTZUCKER = VERZEICHNISEINHEITEN + "Einheit_bz";
        public const string EINHEITENCPEPTID = VERZEICHNISEINHEITEN + "Einheit_c_pep";
        public const string EINHEITENFRUCTOSAMIN = VERZEICHNISEINHEITEN + "Einheit_fructo";
        public const string EINHEITENHBA1C = VERZEICHNISEINHEITEN + "Einheit_hba1c";
        public const string EINHEITENSPORT = VERZEICHNISEINHEITEN + "Einheit_sport_woch";
        public const string EINHEITENURINZUCKER = VERZEICHNISEINHEITEN + "Einheit_uz";
        public const string EINHEITENKALIUM = VERZEICHNISEINHEITEN + "Einheit_kalium";
        public const string EINHEITENNATRIUM = VERZEICHNISEINHEITEN + "Einheit_natrium";
        public const string EINHEITENINSULIN = VERZEICHNISEINHEITEN + "Einheit_insulin";
        /// <summary>
        /// This name shares the "Einheiten." prefix but not the "Einheit_" leaf style. Its value is
        /// "Einheiten.HbA1cNormalbereichRichtungBerechnung".
        /// </summary>
        public const string HBA1CNORMALBEREICHBERECHNUNG = VERZEICHNISEINHEITEN + "HbA1cNormalbereichRichtungBerechnung";

        /// <summary>
        /// This prefix is separate from "Einheiten." above. The field suffixes KATEGORIEN and
        /// GRUPPEN map to leaves ending in "Seite" and "Gruppe", so the field names do not predict
        /// the values.
        /// </summary>
        private const string VERZEICHNISEINHEITENDEFINITION = "Einheitendefinition.";
        public const string EINHEITENDEFINITIONKATEGORIEN = VERZEICHNISEINHEITENDEFINITION + "EinheitendefinitionSeite";
        public const string EINHEITENDEFINITIONGRUPPEN = VERZEICHNISEINHEITENDEFINITION + "EinheitendefinitionGruppe";
        public const string EINHEITENDEFINITIONPARAMETER = VERZEICHNISEINHEITENDEFINITION + "EinheitendefinitionParameter";

        /// <summary>
        /// ANREDE resolves to "Empfaenger.Anrede". TITEL, just below, resolves under the different
        /// prefix "EmpfaengerArzt." and gives "EmpfaengerArzt.Titel".
        /// </summary>
        private const string VERZEICHNISEMPFAENGER = "Empfaenger.";
        public const string ANREDE = VERZEICHNISEMPFAENGER + "Anrede";

        private const string VERZEICHNISEMPFAENGERARZT = "EmpfaengerArzt.";
        public const string TITEL = VERZEICHNISEMPFAENGERARZT + "Titel";

        /// <summary>
        /// The prefix "FussdokuDDG." differs from the FUSSDOKU field stem. All twenty names below
        /// carry it; for example, FUSSDOKULEVIN gives "FussdokuDDG.Levin".
        /// </summary>
        private const string VERZEICHNISFUSSDOKU = "FussdokuDDG.";
        public const string FUSSDOKUCVIART = VERZEICHNISFUSSDOKU + "CVIArt";
        public const string FUSSDOKUCVIHACH = VERZEICHNISFUSSDOKU + "CVIHach";
        public const string FUSSDOKUCVIWIDMER = VERZEICHNISFUSSDOKU + "CVIWidmer";
        public const string FUSSDOKUDOPPLERGERAEUSCH = VERZEICHNISFUSSDOKU + "DopplerGeraeusch";
        public const string FUSSDOKUDOJANEIN = VERZEICHNISFUSSDOKU + "FussdokuJaNein";
        public const string FUSSDOKULEVIN = VERZEICHNISFUSSDOKU + "Levin";
        public const string FUSSDOKUMRSA = VERZEICHNISFUSSDOKU + "MRSA";
        public const string FUSSDOKUPAVK = VERZEICHNISFUSSDOKU + "PAVK";
        /// <summary>
        /// The four PEDIS names share the leaf stem "PEDIS" and differ only in the English word
        /// that follows it.
        /// </summary>
        public const string FUSSDOKUPEDISPERFUSION = VERZEICHNISFUSSDOKU + "PEDISPerfusion";
        public const string FUSSDOKUPEDISDEPTH = VERZEICHNISFUSSDOKU + "PEDISDepth";
        public const string FUSSDOKUPEDISINFECTION = VERZEICHNISFUSSDOKU + "PEDISInfection";
        public const string FUSSDOKUPEDISSENSATION = VERZEICHNISFUSSDOKU + "PEDISSensation";
        public const string FUSSDOKUPNP = VERZEICHNISFUSSDOKU + "PNP";
        public const string FUSSDOKUREFLEX = VERZEICHNISFUSSDOKU + "Reflex";
        public const string FUSSDOKUSANDERS = VERZEICHNISFUSSDOKU + "Sanders";
        public const string FUSSDOKUSCHUHENEU = VERZEICHNISFUSSDOKU + "SchuheNeu";
        public const string FUSSDOKUSCHUHVERSORGUNG = VERZEICHNISFUSSDOKU + "Schuhversorgung";
        public const string FUSSDOKUVERSORGUNG = VERZEICHNISFUSSDOKU + "Versorgung";
        public const string FUSSDOKUWAGNERARMSTRONG = VERZEICHNISFUSSDOKU + "WagnerArmstrong";
        public const string FUSSDOKUWUNDHEILUNG = VERZEICHNISFUSSDOKU + "Wundheilung";

        /// <summary>
        /// The profile numbers 1, 2, 4 and 6 are copied literally into each leaf, so GRAFIKPROFIL4
        /// is "Grafiken.GrafikProfil4". There is no constant for the numbers in between.
        /// </summary>
        private const string VERZEICHNISGRAFIKEN = "Grafiken.";
        public const string GRAFIKPROFIL1 = VERZEICHNISGRAFIKEN + "GrafikProfil1";
        public const string GRAFIKPROFIL2 = VERZEICHNISGRAFIKEN + "GrafikProfil2";
        public const string GRAFIKPROFIL4 = VERZEICHNISGRAFIKEN + "GrafikProfil4";
        public const string GRAFIKPROFIL6 = VERZEICHNISGRAFIKEN + "GrafikProfil6";
        public const string GRAFIKFORMATVORLAGEN = VERZEICHNISGRAFIKEN + "GrafikFormatVorlagen";
        /// <summary>
        /// Both CGMS-named constants here resolve under "Grafiken.", for example
        /// "Grafiken.CGMSGrafiken", not under the "CGMS." prefix that CGMSGERAET uses.
        /// </summary>
        public const string CGMSGRAFIKEN = VERZEICHNISGRAFIKEN + "CGMSGrafiken";
        public const string CGMSFILTERZEIT = VERZEICHNISGRAFIKEN + "CGMSFilterZeit";
        public const string GRAFIKPARAMETER = VERZEICHNISGRAFIKEN + "GrafikParameter";
        public const string GRAFIKPARAMETERKATEGORIEN = VERZEICHNISGRAFIKEN + "GrafikParameterKategorien";

        /// <summary>
        /// HINTERGRUNDPROFILE reverses the word order of its field name in the leaf, giving
        /// "Hintergrund.ProfileHintergrund".
        /// </summary>
        private const string VERZEICHNISHINTERGRUND = "Hintergrund.";
        public const string HINTERGRUNDPROFILE = VERZEICHNISHINTERGRUND + "ProfileHintergrund";
        public const string HINTERGRUNDPROFILEFELDER = VERZEICHNISHINTERGRUND + "ProfileHintergrundFelder";

        /// <summary>
        /// The ICD group adds a second private prefix, ICD10TEXT, after the group prefix, so both
        /// ICD10 values start with "ICD.ICD10_".
        /// </summary>
        private const string VERZEICHNISICD10 = "ICD.";
        private const string ICD10TEXT = "ICD10_";
        /// <summary>
        /// The "#&lt;?&gt;#" sequence is stored verbatim, so ICD10 evaluates exactly to
        /// "ICD.ICD10_#&lt;?&gt;#". No substitution happens inside this class.
        /// </summary>
        public const string ICD10 = VERZEICHNISICD10 + ICD10TEXT + "#<?>#";
        /// <summary>
        /// This inserts "claml_" between ICD10TEXT and the same "#&lt;?&gt;#" ending, giving
        /// "ICD.ICD10_claml_#&lt;?&gt;#".
        /// </summary>
        public const string ICD10SYSTEMATIK = VERZEICHNISICD10 + ICD10TEXT + "claml_" + "#<?>#";
        /// <summary>
        /// These two use only the group prefix, not ICD10TEXT, giving "ICD.StatusDiagnose" and
        /// "ICD.ArtDiagnose".
        /// </summary>
        public const string STATUSDIAGNOSE = VERZEICHNISICD10 + "StatusDiagnose";
        public const string ARTDIAGNOSE = VERZEICHNISICD10 + "ArtDiagnose";

        /// <summary>
        /// ARTIMPORT resolves to "Import.ImportArt". FILTERZEITRAUM resolves to
        /// "Import.ZeitraumImport", whose leaf shares no word with its field name except through
        /// the prefix.
        /// </summary>
        private const string VERZEICHNISIMPORT = "Import.";
        public const string ARTIMPORT = VERZEICHNISIMPORT + "ImportArt";
        public const string ARTIMPORTFELDKENNUNG = VERZEICHNISIMPORT + "ImportArtFeldkennung";
        public const string ARTIMPORTVERARBEITUNGPOST = VERZEICHNISIMPORT + "ArtVerarbeitungPost";
        public const string BDTKENNUNGART = VERZEICHNISIMPORT + "BdtKennungArt";
        public const string FILTERZEITRAUM = VERZEICHNISIMPORT + "ZeitraumImport";

        /// <summary>
        /// OPTIONENPFLEGEGRAD drops the OPTIONEN part in its leaf and gives "Inklusion.Pflegegrad".
        /// </summary>
        private const string VERZEICHNISINKLUSION = "Inklusion.";
        public const string GRADBEHINDERUNG = VERZEICHNISINKLUSION + "GradBehinderung";
        public const string OPTIONENPFLEGEGRAD = VERZEICHNISINKLUSION + "Pflegegrad";

        /// <summary>
        /// The only name in this group. It evaluates to "Installation.OptionenInstallation", with
        /// the group word repeated at the end of the leaf.
        /// </summary>
        private const string VERZEICHNISINSTALLATION = "Installation.";
        public const string OPTIONENINSTALLATION = VERZEICHNISINSTALLATION + "OptionenInstallation";

        /// <summary>
        /// The three InsulinTyp leaves (Klar, Verzoegert and Woche) sit beside the broader INSULIN
        /// and INSULINART names. All six share the "Insulintherapie." prefix.
        /// </summary>
        private const string VERZEICHNISINSULINTHERAPIE = "Insulintherapie.";
        public const string BASALRATEINTERVALL = VERZEICHNISINSULINTHERAPIE + "BasalrateIntervall";
        public const string INSULIN = VERZEICHNISINSULINTHERAPIE + "Insulin";
        public const string INSULINKLAR = VERZEICHNISINSULINTHERAPIE + "InsulinTypKlar";
        public const string INSULINVERZOEGERT = VERZEICHNISINSULINTHERAPIE + "InsulinTypVerzoegert";
        public const string INSULINWOCHE = VERZEICHNISINSULINTHERAPIE + "InsulinTypWoche";
        public const string INSULINART = VERZEICHNISINSULINTHERAPIE + "InsulinArt";

        /// <summary>
        /// The short stem KHK is also the prefix, so KHKGRAD is "KHK.Grad" and KHKECHOSYSTOLISCH is
        /// "KHK.EchoSystolisch".
        /// </summary>
        private const string VERZEICHNISKHK = "KHK.";
        public const string KHKGRAD = VERZEICHNISKHK + "Grad";
        public const string KHKTHERAPIE = VERZEICHNISKHK + "Therapie";
        public const string KHKECHOSYSTOLISCH = VERZEICHNISKHK + "EchoSystolisch";

        /// <summary>
        /// KONTEXTMENUE repeats the group word, giving "Kontextmenue.Kontextmenue". The leaf of
        /// KONTEXTMENUEELEMENT is "KontextMenueItems", with a capital M.
        /// </summary>
        private const string VERZEICHNISKONTEXTMENUE = "Kontextmenue.";
        public const string KONTEXTMENUE = VERZEICHNISKONTEXTMENUE + "Kontextmenue";
        public const string KONTEXTMENUEELEMENT = VERZEICHNISKONTEXTMENUE + "KontextMenueItems";

        /// <summary>
        /// The field stem LEBERSONO maps to the prefix "SonographieLeber.", so LEBERSONOWINKEL is
        /// "SonographieLeber.Winkel".
        /// </summary>
        private const string VERZEICHNISLEBERSONO = "SonographieLeber.";
        public const string LEBERSONOWINKEL = VERZEICHNISLEBERSONO + "Winkel";
        public const string LEBERSONOECHOVERTEILUNG = VERZEICHNISLEBERSONO + "Echoverteilung";
        public const string LEBERSONOECHOGENITAET = VERZEICHNISLEBERSONO + "Echogenitaet";
        public const string LEBERSONOVENEN = VERZEICHNISLEBERSONO + "Venen";

        /// <summary>
        /// ARTLESEGERAET gives "Lesegeraete.ArtLesegeraet": the prefix is plural and the leaf
        /// singular.
        /// </summary>
        private const string VERZEICHNISLESEGERAETE = "Lesegeraete.";
        public const string ARTLESEGERAET = VERZEICHNISLESEGERAETE + "ArtLesegeraet";

        /// <summary>
        /// LIZENZVERTRAGOPTION gives "Lizenzvertrag.LizenzvertragOptionen"; the leaf is plural
        /// although the field name is not.
        /// </summary>
        private const string VERZEICHNISLIZENZVERTRAG = "Lizenzvertrag.";
        public const string LIZENZVERTRAGOPTION = VERZEICHNISLIZENZVERTRAG + "LizenzvertragOptionen";

        /// <summary>
        /// WAGNERSTADIEN resolves under "Makroangiopathie.". FUSSDOKUWAGNERARMSTRONG above resolves
        /// under "FussdokuDDG.", so the two are unrelated strings.
        /// </summary>
        private const string VERZEICHNISMAKROANGIOPATHIE = "Makroangiopathie.";
        public const string WAGNERSTADIEN = VERZEICHNISMAKROANGIOPATHIE + "WagnerStadien";
        public const string ULKUSAKUT = VERZEICHNISMAKROANGIOPATHIE + "UlkusAkut";

        /// <summary>
        /// MEDIKAMENT is "Medikation.Medikament". Its leaf is the same as that of
        /// MEDIKATIONPRAEVENTIVWIRKSTOFF below, and only the prefix keeps the two values apart.
        /// </summary>
        private const string VERZEICHNISMEDIKATION = "Medikation.";
        public const string MEDIKAMENT = VERZEICHNISMEDIKATION + "Medikament";
        public const string MEDIKAMENTGRUPPE = VERZEICHNISMEDIKATION + "MedikamentGruppe";
        public const string MEDIKAMENTSEITE = VERZEICHNISMEDIKATION + "MedikamentSeite";
        public const string MEDIKAMENTSWEET = VERZEICHNISMEDIKATION + "MedikamentSWEET";

        private const string VERZEICHNISMEDIKATIONPRAEVENTIV = "MedikationPraeventiv.";
        public const string MEDIKATIONPRAEVENTIVDOSIERUNG = VERZEICHNISMEDIKATIONPRAEVENTIV + "Dosierung";
        /// <summary>
        /// This evaluates to "MedikationPraeventiv.Medikament". If the two medication prefixes were
        /// made equal, it would collide with MEDIKAMENT.
        /// </summary>
        public const string MEDIKATIONPRAEVENTIVWIRKSTOFF = VERZEICHNISMEDIKATIONPRAEVENTIV + "Medikament";

        /// <summary>
        /// The leaf repeats the group word, giving "MetabolischeChirurgie.MetabolischeChirurgie".
        /// </summary>
        private const string VERZEICHNISMETABOLISCHECHIRURGIE = "MetabolischeChirurgie.";
        public const string METABOLISCHECHIRURGIE = VERZEICHNISMETABOLISCHECHIRURGIE + "MetabolischeChirurgie";

        /// <summary>
        /// MUKOVISZIDOSEGENOTYPEN uses the shorter singular leaf "MukoGenotyp", giving
        /// "Mukoviszidose.MukoGenotyp".
        /// </summary>
        private const string VERZEICHNISMUKOVISZIDOSE = "Mukoviszidose.";
        public const string MUKOVISZIDOSEGENOTYPEN = VERZEICHNISMUKOVISZIDOSE + "MukoGenotyp";

        private const string VERZEICHNISNEPHROPATHIE = "Nephropathie.";
        public const string URINALBUMINSCREENING = VERZEICHNISNEPHROPATHIE + "UrinalbuminScreening";

        /// <summary>
        /// This group holds fourteen names. NSS, NDS, SAS and IIEF5 appear literally in both the
        /// field names and the leaves, for example "Neuropathie.NSSBesserung".
        /// </summary>
        private const string VERZEICHNISNEUROPATHIE = "Neuropathie.";
        public const string HERZFREQUENZVARIANZANALYSE = VERZEICHNISNEUROPATHIE + "Herzfrequenzvarianzanalyse";
        public const string NEUROPAD = VERZEICHNISNEUROPATHIE + "Neuropad";
        public const string NSSSYMPTOMATIK1 = VERZEICHNISNEUROPATHIE + "NSSSymptomatik1";
        public const string NSSSYMPTOMATIK2 = VERZEICHNISNEUROPATHIE + "NSSSymptomatik2";
        public const string NSSBESSERUNG = VERZEICHNISNEUROPATHIE + "NSSBesserung";
        public const string NSSEXAZERBATION = VERZEICHNISNEUROPATHIE + "NSSExazerbation";
        public const string NDSACHILLESSEHNENREFLEX = VERZEICHNISNEUROPATHIE + "NDSAchillessehnenreflex";
        public const string NDSEMPFINDUNG = VERZEICHNISNEUROPATHIE + "NDSEmpfindung";
        public const string SASJANEIN = VERZEICHNISNEUROPATHIE + "SASJaNein";
        public const string SASFRAGEB = VERZEICHNISNEUROPATHIE + "SASFrageB";
        /// <summary>
        /// IIEF5 is a complete leaf on its own and also the stem of IIEF5Frage1 and IIEF5Frage4;
        /// each of the three is a distinct string.
        /// </summary>
        public const string IIEF5 = VERZEICHNISNEUROPATHIE + "IIEF5";
        public const string IIEF5FRAGE1 = VERZEICHNISNEUROPATHIE + "IIEF5Frage1";
        public const string IIEF5FRAGE4 = VERZEICHNISNEUROPATHIE + "IIEF5Frage4";
        public const string FRAGEBOGENBEWERTUNG = VERZEICHNISNEUROPATHIE + "FragebogenBewertung";

        /// <summary>
        /// This group holds eleven names, six of which start with the leaf stem "KickCovid".
        /// KICKCOVIJUGENDLICHEZEIT resolves to "Patientenfrageboegen.KickCovidJugendlicheZeit".
        /// </summary>
        private const string VERZEICHNISPATIENTENFRAGEBOEGEN = "Patientenfrageboegen.";
        public const string WELLBEINGFIVE = VERZEICHNISPATIENTENFRAGEBOEGEN + "WellbeingFive";
        public const string GAD7 = VERZEICHNISPATIENTENFRAGEBOEGEN + "GAD7";
        public const string PHQ9 = VERZEICHNISPATIENTENFRAGEBOEGEN + "PHQ9";
        public const string PHQ9ZUSATZ = VERZEICHNISPATIENTENFRAGEBOEGEN + "PHQ9Zusatz";
        public const string PAID = VERZEICHNISPATIENTENFRAGEBOEGEN + "PAID";
        public const string KICKCOVIDALLGEMEIN = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidAllgemein";
        public const string KICKCOVIDJUGENDLICHESCHULSITUATION = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidJugendlicheSchulsituation";
        public const string KICKCOVIJUGENDLICHEZEIT = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidJugendlicheZeit";
        public const string KICKCOVIDSPRECHSTUNDE = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidSprechstunde";
        public const string KICKCOVIDAUSFALLANGEBOTE = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidAusfallAngebote";
        public const string KICKCOVIDELTERNTEIL = VERZEICHNISPATIENTENFRAGEBOEGEN + "KickCovidElternteil";

        /// <summary>
        /// PATIENTENGRUPPEFREIWAELBAROPTIONEN gives
        /// "PatientengruppeFreiWaehlbar.PatientengruppeAuswahlOptionen". Callers must use the field
        /// name exactly as it is spelled here.
        /// </summary>
        private const string VERZEICHNISPATIENTENGRUPPEFREIWAEHLBAR = "PatientengruppeFreiWaehlbar.";
        public const string PATIENTENGRUPPEFREIWAEHLBARSEITEN = VERZEICHNISPATIENTENGRUPPEFREIWAEHLBAR + "PatientengruppeSeiten";
        public const string PATIENTENGRUPPEFREIWAEHLBARELEMENT = VERZEICHNISPATIENTENGRUPPEFREIWAEHLBAR + "PatientengruppeElement";
        public const string PATIENTENGRUPPEFREIWAELBAROPTIONEN = VERZEICHNISPATIENTENGRUPPEFREIWAEHLBAR + "PatientengruppeAuswahlOptionen";

        /// <summary>
        /// Eight names under "PsychosozUmfeld.", each leaf a single German word, for example
        /// "PsychosozUmfeld.Familie".
        /// </summary>
        private const string VERZEICHNISPSYCHOSOZ = "PsychosozUmfeld.";
        public const string PSYCHOSOZABHAENGIGKEIT = VERZEICHNISPSYCHOSOZ + "Abhaengigkeit";
        public const string PSYCHOSOZLEBEN = VERZEICHNISPSYCHOSOZ + "Leben";
        public const string PSYCHOSOZAUSBILDUNG = VERZEICHNISPSYCHOSOZ + "Ausbildung";
        public const string PSYCHOSOZBERUF = VERZEICHNISPSYCHOSOZ + "Beruf";
        public const string PSYCHOSOZSCHULE = VERZEICHNISPSYCHOSOZ + "Schule";
        public const string PSYCHOSOZFAMILIE = VERZEICHNISPSYCHOSOZ + "Familie";
        public const string PSYCHOSOZVERSETZT = VERZEICHNISPSYCHOSOZ + "Versetzt";
        public const string PSYCHOSOZSTAATLICH = VERZEICHNISPSYCHOSOZ + "Staatlich";

        private const string VERZEICHNISPOSTGRESQL = "PostgreSQL.";
        public const string POSTGRESQLMIGRATIONDATENSCHRITTE = VERZEICHNISPOSTGRESQL + "MigrationDatenSchritteOptionen";

        /// <summary>
        /// Four long leaves, each starting with "Nachfrage". Three of them start with
        /// "NachfrageUebernahmeInsulin" and differ only in what follows.
        /// </summary>
        private const string VERZEICHNISRADIOGROUPAUSWAHLEN = "RadioGroupAuswahlen.";
        public const string NACHFRAGEUEBERNAHMEINSULINBASALRATEKEINETHERAPIE = VERZEICHNISRADIOGROUPAUSWAHLEN + "NachfrageUebernahmeInsulinBasalrateKeineTherapie";
        public const string NACHFRAGEUEBERNAHMEINSULINBASALRATEBISHERIGETHERAPIE = VERZEICHNISRADIOGROUPAUSWAHLEN + "NachfrageUebernahmeInsulinBasalrateBisherigeTherapie";
        public const string NACHFRAGEUEBERNAHMEINSULININSULINDOSENKEINETHERAPIE = VERZEICHNISRADIOGROUPAUSWAHLEN + "NachfrageUebernahmeInsulinInsulindosenKeineTherapie";
        public const string NACHFRAGEPATIENTENTRANSFERINTERNENOTIZEN = VERZEICHNISRADIOGROUPAUSWAHLEN + "NachfragePatiententransferInterneNotizen";

        /// <summary>
        /// Unlike most prefixes this one is public, so code outside the class can read
        /// "Referenzwerte." on its own as well as the composed names.
        /// </summary>
        public const string VERZEICHNISREFERENZ = "Referenzwerte.";
        /// <summary>
        /// These leaves are all lower case; for example, REFERENZWHO is "Referenzwerte.who". Any
        /// case-sensitive comparison must match that casing.
        /// </summary>
        public const string REFERENZDEMANS = VERZEICHNISREFERENZ + "demans";
        public const string REFERENZKIGGS = VERZEICHNISREFERENZ + "kiggs";
        public const string REFERENZKROMEYER = VERZEICHNISREFERENZ + "kromeyer";
        /// <summary>
        /// REFERENZKROMEYER18 is a separate constant value, "Referenzwerte.kromeyer18", not
        /// REFERENZKROMEYER with a suffix added at run time.
        /// </summary>
        public const string REFERENZKROMEYER18 = VERZEICHNISREFERENZ + "kromeyer18";
        public const string REFERENZPRADER = VERZEICHNISREFERENZ + "prader";
        public const string REFERENZREINKEN = VERZEICHNISREFERENZ + "reinken";
        public const string REFERENZWHO = VERZEICHNISREFERENZ + "who";

        private const string VERZEICHNISREHA = "Reha.";
        public const string REHABEGLEITPERSON = VERZEICHNISREHA + "RehaBegleitperson";
        public const string REHAGRUND = VERZEICHNISREHA + "RehaGrund";

        /// <summary>
        /// This prefix is also public. Only the next two names use it; the three after them are
        /// bare file names with no group prefix at all.
        /// </summary>
        public const string VERZEICHNISROTELISTE = "RoteListe.";
        public const string ROTELISTEMEDIKAMENTE = VERZEICHNISROTELISTE + "RoteListeMedikament";
        public const string RICHTUNGROTELISTE = VERZEICHNISROTELISTE + "RichtungRoteListe";
        /// <summary>
        /// These three are complete file names that include the .xml extension, unlike every other
        /// value in this class. All three share the same leading segment before the underscore.
        /// </summary>
        public const string ROTELISTESTOFFE = "2026-3_stoffe.xml";
        public const string ROTELISTEPRAEPARATE = "2026-3_praeps.xml";
        public const string ROTELISTEGLIEDER = "2026-3_glieder.xml";
        private const string PRAEFIXSTANDROTELISTE = "2026-3";

        /// <summary>
        /// Five names, each with a one-word leaf, from "Schulung.Art" to "Schulung.Geschult".
        /// </summary>
        private const string VERZEICHNISSCHULUNG = "Schulung.";
        public const string SCHULUNGART = VERZEICHNISSCHULUNG + "Art";
        public const string SCHULUNGGRUPPE = VERZEICHNISSCHULUNG + "Gruppe";
        public const string SCHULUNGINITIAL = VERZEICHNISSCHULUNG + "Initial";
        public const string SCHULUNGKEINE = VERZEICHNISSCHULUNG + "Keine";
        public const string SCHULUNGGESCHULT = VERZEICHNISSCHULUNG + "Geschult";

        /// <summary>
        /// Each leaf is the bare word after the prefix, so SCHWANGERSCHAFTWHITE resolves to
        /// "Schwangerschaft.White".
        /// </summary>
        private const string VERZEICHNISSCHWANGERSCHAFT = "Schwangerschaft.";
        public const string SCHWANGERSCHAFTWHITE = VERZEICHNISSCHWANGERSCHAFT + "White";
        public const string SCHWANGERSCHAFTSENDE = VERZEICHNISSCHWANGERSCHAFT + "Schwangerschaftsende";
        public const string SCHWANGERSCHAFTFEHLBILDUNG = VERZEICHNISSCHWANGERSCHAFT + "Fehlbildung";
        public const string SCHWANGERSCHAFTGEBURTSART = VERZEICHNISSCHWANGERSCHAFT + "Geburtsart";
        public const string SCHWANGERSCHAFTENTBINDUNGSTERMIN = VERZEICHNISSCHWANGERSCHAFT + "Entbindungstermin";

        /// <summary>
        /// The leaf of SERIENBRIEFANREDEGESCHLECHT extends that of SERIENBRIEFANREDE. Both are
        /// distinct full strings under "Serienbrief.".
        /// </summary>
        private const string VERZEICHNISSERIENBRIEF = "Serienbrief.";
        public const string SERIENBRIEFANREDE = VERZEICHNISSERIENBRIEF + "SerienbriefAnrede";
        public const string SERIENBRIEFANREDEGESCHLECHT = VERZEICHNISSERIENBRIEF + "SerienbriefAnredeGeschlecht";

        /// <summary>
        /// The field stem SONOSD maps to the prefix "SonographieSchilddruese.", so SDPERFUSION is
        /// "SonographieSchilddruese.SchilddruesePerfusion".
        /// </summary>
        private const string VERZEICHNISSONOSD = "SonographieSchilddruese.";
        public const string SDPERFUSION = VERZEICHNISSONOSD + "SchilddruesePerfusion";

        /// <summary>
        /// DIABETESTYPEN uses the shortened leaf "DiabTypen", while its neighbours spell out
        /// "Diabetes" in full.
        /// </summary>
        private const string VERZEICHNISSTAMM = "Stamm.";
        public const string AKTUELLERSTATUS = VERZEICHNISSTAMM + "AktuellerStatus";
        public const string DIABETESTYPEN = VERZEICHNISSTAMM + "DiabTypen";
        public const string DIABETESUNTERTYPEN = VERZEICHNISSTAMM + "DiabetesUntertypen";
        public const string DIABETESUNTERTYPKATEGORIEN = VERZEICHNISSTAMM + "DiabetesUntertypKategorien";
        public const string DMPTEILNAHME = VERZEICHNISSTAMM + "DMPTeilnahme";
        public const string GESCHLECHT = VERZEICHNISSTAMM + "Geschlecht";

        /// <summary>
        /// The three names follow the order Gruppen, Kategorien, Parameter, and their leaves match
        /// the field names, unlike the Einheitendefinition group.
        /// </summary>
        private const string VERZEICHNISSTATISTIK = "Statistik.";
        public const string STATISTIKGRUPPEN = VERZEICHNISSTATISTIK + "StatistikGruppen";
        public const string STATISTIKKATEGORIEN = VERZEICHNISSTATISTIK + "StatistikKategorien";
        public const string STATISTIKPARAMETER = VERZEICHNISSTATISTIK + "StatistikParameter";

        private const string VERZEICHNISSTRUKTURQUALITAET = "Strukturqualitaet.";
        public const string RECHTSGRUNDLAGEAMBULANTEVERSORGUNG = VERZEICHNISSTRUKTURQUALITAET + "RechtsgrundlageAmbulanteVersorgung";

        /// <summary>
        /// The prefix literal is just the string "System."; it has no connection to the .NET System
        /// namespace.
        /// </summary>
        private const string VERZEICHNISSYSTEM = "System.";
        public const string FELDDEFINITIONEN = VERZEICHNISSYSTEM + "FeldDefinitionen";
        public const string HINTERGRUNDFARBEN = VERZEICHNISSYSTEM + "Hintergrundfarben";

        /// <summary>
        /// The values are "Telemedizin.ArtKontakt" and "Telemedizin.UhrzeitKontakt"; both leaves
        /// end in the same word.
        /// </summary>
        private const string VERZEICHNISTELEMEDIZIN = "Telemedizin.";
        public const string ARTKONTAKT = VERZEICHNISTELEMEDIZIN + "ArtKontakt";
        public const string UHRZEITKONTAKT = VERZEICHNISTELEMEDIZIN + "UhrzeitKontakt";

        private const string VERZEICHNISTEXTBAUSTEINE = "Textbausteine.";
        public const string TEXTBAUSTEINEKATEGORIEN = VERZEICHNISTEXTBAUSTEINE + "TextbausteineKategorien";

        /// <summary>
        /// Ten names. UEBERWEISUNGHBA1CZIEL and UEBERWEISUNGZIELHBA1C are different values:
        /// "Ueberweisung.HbA1cZiel" and "Ueberweisung.ZielHbA1c".
        /// </summary>
        private const string VERZEICHNISUEBERWEISUNG = "Ueberweisung.";
        public const string UEBERWEISUNGHBA1CZIEL = VERZEICHNISUEBERWEISUNG + "HbA1cZiel";
        public const string UEBERWEISUNGZIELHBA1C = VERZEICHNISUEBERWEISUNG + "ZielHbA1c";
        public const string UEBERWEISUNGRRZIEL = VERZEICHNISUEBERWEISUNG + "RRZiel";
        public const string UEBERWEISUNGOPHTHAL = VERZEICHNISUEBERWEISUNG + "Ophthal";
        /// <summary>
        /// The leaf of UEBERWEISUNGVERANLASST is "Ophthalv", one letter longer than "Ophthal" used
        /// by UEBERWEISUNGOPHTHAL, so the two do not share a value.
        /// </summary>
        public const string UEBERWEISUNGVERANLASST = VERZEICHNISUEBERWEISUNG + "Ophthalv";
        public const string UEBERWEISUNGINTERVALL = VERZEICHNISUEBERWEISUNG + "Intervall";
        public const string UEBERWEISUNGJANEIN = VERZEICHNISUEBERWEISUNG + "UeberweisungJaNein";
        public const string UEBERWEISUNGBZMESS = VERZEICHNISUEBERWEISUNG + "BZMess";
        public const string UEBERWEISUNGBZWERT = VERZEICHNISUEBERWEISUNG + "BZWert";
        public const string UEBERWEISUNGINTERVALLFUSSINSPEKTION = VERZEICHNISUEBERWEISUNG + "IntervallFussinspektion";

        /// <summary>
        /// Eleven names. The two FIB4 interpretations below differ only in their Unter65 and
        /// Ueber65 endings.
        /// </summary>
        private const string VERZEICHNISVERLAUF = "Verlauf.";
        public const string ALKOHOLIKA = VERZEICHNISVERLAUF + "Alkoholika";
        /// <summary>
        /// The leaf is plural, so AUFNAHMEGRUND evaluates to "Verlauf.Aufnahmegruende".
        /// </summary>
        public const string AUFNAHMEGRUND = VERZEICHNISVERLAUF + "Aufnahmegruende";
        public const string BEWUSSTSEIN = VERZEICHNISVERLAUF + "Bewusstsein";
        public const string FUESSEUNTERSUCHT = VERZEICHNISVERLAUF + "FuesseUntersucht";
        public const string HAUTPROBLEMESENSOR = VERZEICHNISVERLAUF + "HautproblemeSensor";
        public const string KONSUM = VERZEICHNISVERLAUF + "Konsum";
        public const string SPRITZSTELLEN = VERZEICHNISVERLAUF + "Spritzstellen";
        public const string TERMINARTEN = VERZEICHNISVERLAUF + "TerminArten";
        public const string INTERPRETATIONHOMAINDEX = VERZEICHNISVERLAUF + "InterpretationHOMAIndex";
        public const string INTERPRETATIONFIB4SCOREUNTER65 = VERZEICHNISVERLAUF + "InterpretationFIB4ScoreUnter65";
        public const string INTERPRETATIONFIB4SCOREUEBER65 = VERZEICHNISVERLAUF + "InterpretationFIB4ScoreUeber65";

        /// <summary>
        /// Three names under "Verwandte.". The leaf of VERWANDTEGESCHWISTERMEHRLING leaves out the
        /// group word, giving "Verwandte.GeschwisterMehrling".
        /// </summary>
        private const string VERZEICHNISVERWANDTE = "Verwandte.";
        public const string VERWANDTEBEZIEHUNG = VERZEICHNISVERWANDTE + "VerwandteBeziehung";
        public const string VERWANDTEGESCHWISTERMEHRLING = VERZEICHNISVERWANDTE + "GeschwisterMehrling";
        public const string VERWANDTEMESSWERTE = VERZEICHNISVERWANDTE + "VerwandteMesswerte";

        /// <summary>
        /// Both leaves repeat the group word; for example, WATCHDOGDEFINITIONEN gives
        /// "Watchdog.WatchdogDefinitionen".
        /// </summary>
        private const string VERZEICHNISWATCHDOG = "Watchdog.";
        public const string WATCHDOGDEFINITIONEN = VERZEICHNISWATCHDOG + "WatchdogDefinitionen";
        public const string WATCHDOGKATEGORIEN = VERZEICHNISWATCHDOG + "WatchdogKategorien";

        private const string VERZEICHNISZUSAMMENFASSUNG = "Zusammenfassung.";
        /// <summary>
        /// ZUSAMMENFASSUNGFELDER reverses its word order in the leaf, giving
        /// "Zusammenfassung.FelderZusammenfassung", while ZUSAMMENFASSUNGKATEGORIEN keeps the
        /// field-name order.
        /// </summary>
        public const string ZUSAMMENFASSUNGFELDER = VERZEICHNISZUSAMMENFASSUNG + "FelderZusammenfassung";
        public const string ZUSAMMENFASSUNGKATEGORIEN = VERZEICHNISZUSAMMENFASSUNG + "ZusammenfassungKategorien";
        /// <summary>
        /// As in every group except Referenzwerte and RoteListe, the prefix here is private and
        /// only the composed names are public.
        /// </summary>
        public const string ZUSAMMENFASSUNGWEITERE = VERZEICHNISZUSAMMENFASSUNG + "ZusammenfassungWeitereFelder";
    }
}
