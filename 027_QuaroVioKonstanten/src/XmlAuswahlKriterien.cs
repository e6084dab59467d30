/*
 * Holds the XML element names for the option lists of the selection dialog. Each list has a root
 * name that starts with "optionen" and is written out in full. Each entry name is built at compile
 * time by joining the shared prefix "option" to a private suffix, so "option" + "Alkohol" gives
 * "optionAlkohol". A last group gives plain literal names for the woerterbuch keys and the fields
 * of an entry. All members are const strings with no state and no call order, and XML names are
 * case-sensitive, so any change must match the element names in the existing files letter for
 * letter.
 */
namespace QuaroVio.Konstanten
{
    /// <summary>
    /// Dieses Kapsel die XML-Dateien welche fuer den AuswahlDialog benoetigt werden
    /// </summary>
    public static class XmlAuswahlKriterien
    {
        /// <summary>
        /// Generic root, the plural of the shared entry prefix "option" in XMLELEMENTNAMEEINZELN.
        /// No other root is built from this constant: each one below repeats "optionen" as literal
        /// text, so changing this value leaves all of them as they are.
        /// </summary>
        public const string XMLWURZELELEMENTAUSWAHLOPTION = "optionen";
        /// <summary>
        /// Roots are full literals, not joined from the private suffixes, so a root and its entry
        /// name can be edited apart from each other. Here the root is "optionenTerminart", while
        /// the entry name built later from TERMINART is "optionTerminart".
        /// </summary>
        public const string XMLWURZELELEMENTTERMINART = "optionenTerminart";
        public const string XMLWURZELELEMENTALKOHOL = "optionenAlkohol";
        public const string XMLWURZELELEMENTSPRITZSTELLEN = "optionenSpritzstellen";
        public const string XMLWURZELELEMENTEINHEITENDEFINITIONGRUPPE = "optionenEinheitendefinitionGruppe";
        public const string XMLWURZELELEMENTEINHEITENDEFINITIONSEITE = "optionenEinheitendefinitionSeite";
        public const string XMLWURZELELEMENTEINHEITENDEFINITIONPARAMETER = "optionenEinheitendefinitionParameter";
        public const string XMLWURZELELEMENTSCHEMADATEINAMEBENENNUNGEIGENSCHAFT = "optionenSchemaDateinameBenennungEigenschaft";
        public const string XMLWURZELELEMENTSDSREFERENZWERTE = "optionenSdsReferenzwerte";
        /// <summary>
        /// The constant name says NACHFRAGE, but the value uses the AuswahlRadioGroup wording. Its
        /// entry counterpart, built from AUSWAHLRADIOGROUP, is "optionAuswahlRadioGroup".
        /// </summary>
        public const string XMLWURZELELEMENTNACHFRAGERADIOGROUP = "optionenAuswahlRadioGroup";
        public const string XMLWURZELELEMENTDIABTYP = "optionenDiabtyp";
        public const string XMLWURZELELEMENTGESCHLECHT = "optionenGeschlecht";
        public const string XMLWURZELELEMENTDIABUNTERTYP = "optionenDiabetesUntertyp";
        public const string XMLWURZELELEMENTDIABUNTERTYPKATEGORIEN = "optionenDiabetesUntertypKategorien";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONLAND = "optionenLand";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONBDTKENNUNGART = "optionenBdtKennungArt";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONMONAT = "optionenMonat";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONEINHEIT = "optionenEinheit";
        public const string XMLWURZELELEMENTPATIENTENGRUPPEAUSWAHLOPTION = "optionenPatientengruppeAuswahl";
        /// <summary>
        /// The value ends in "MigrationDatenSchritt", the same text that the public
        /// MIGRATIONDATENSCHRITTAUSWAHL holds on its own.
        /// </summary>
        public const string XMLWURZELELEMENTMIGRATIONDATENBANKSCHRITTOPTION = "optionenMigrationDatenSchritt";
        public const string XMLWURZELELEMENTGENOTYP = "optionenGenotyp";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONSPRACHE = "optionenSprache";
        public const string XMLWURZELELEMENTSTATISTIKKATEGORIEN = "optionenStatistikKategorien";
        public const string XMLWURZELELEMENTSTATISTIKPARAMETER = "optionenStatistikParameter";
        /// <summary>
        /// The root is plural, but the entry name is built from the singular STATISTIKGRUPPE and
        /// comes out as "optionStatistikGruppe". GrafikFormatVorlagen, CGMSGrafiken and PassFormen
        /// pair a plural root with a singular entry in the same way.
        /// </summary>
        public const string XMLWURZELELEMENTSTATISTIKGRUPPEN = "optionenStatistikGruppen";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONGRAFIKFORMATVORLAGEN = "optionenGrafikFormatVorlagen";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONGRAFIKPROFIL = "optionenGrafikProfil";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONINSULIN = "optionenInsulin";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONKONTEXTMENUE = "optionenKontextmenue";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONKONTEXTMENUEITEMS = "optionenKontextMenueItems";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONPATIENTENGRUPPESEITE = "optionenPatientengruppeSeite";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONPATIENTENGRUPPEELEMENT = "optionenPatientengruppeElement";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONEXPORTEXCELDDG = "optionenExportExcelDDG";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONARZTBRIEFBLOCK = "optionenArztbriefBlock";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONARZTBRIEFART = "optionenArztbriefArt";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONARZTBRIEFLAYOUT = "optionenArztbriefLayout";
        public const string XMLWURZELELEMENTAUSWAHLOPTIONINSULINART = "optionenInsulinArt";
        /// <summary>
        /// The watchdog lists keep the plural in their entries as well: they give
        /// "optionWatchdogDefinitionen" and "optionWatchdogKategorien". An entry name therefore
        /// cannot be derived from its root by one fixed rule, such as dropping an "n".
        /// </summary>
        public const string XMLWURZELELEMENTWATCHDOG = "optionenWatchdogDefinitionen";
        public const string XMLWURZELELEMENTWATCHDOGKATEGORIE = "optionenWatchdogKategorien";
        public const string XMLWURZELELEMENTCGMSGRAFIKEN = "optionenCGMSGrafiken";

        public const string XMLWURZELELEMENTROTELISTEMEDIKAMENT = "optionenRoteListeMedikament";
        public const string XMLWURZELELEMENTSCHULUNG = "optionenSchulung";
        public const string XMLWURZELELEMENTPASSFELDER = "optionenPassFelder";
        public const string XMLWURZELELEMENTARTPASSFELDER = "optionenArtPassFelder";
        public const string XMLWURZELELEMENTBASALRATEINTERVALL = "optionenBasalrateIntervall";
        public const string XMLWURZELELEMENTPROFIL = "optionenProfil";
        public const string XMLWURZELELEMENTARTPASS = "optionenArtPass";
        public const string XMLWURZELELEMENTPASSFORM = "optionenPassFormen";
        public const string XMLWURZELELEMENTCOPING = "optionenCoping";
        /// <summary>
        /// The 5 appears only in the constant name. The root value is "optionenWHO", and the entry
        /// built from WHO5 is "optionWHO".
        /// </summary>
        public const string XMLWURZELELEMENTWHO5 = "optionenWHO";
        public const string XMLWURZELELEMENTMEDIKAMENT = "optionenMedikament";
        public const string XMLWURZELELEMENTMEDIKAMENTGRUPPE = "optionenMedikamentGruppe";
        public const string XMLWURZELELEMENTMEDIKAMENTSEITE = "optionenMedikamentSeite";
        /// <summary>
        /// The value keeps "SWEET" in capitals, and the entry built from MEDIKAMENTSWEET,
        /// "optionMedikamentSWEET", keeps the same casing.
        /// </summary>
        public const string XMLWURZELELEMENTMEDIKAMENTSWEET = "optionenMedikamentSWEET";

        public const string XMLWURZELELEMENTGERAET = "optionenGeraet";
        public const string XMLWURZELELEMENTARTSTEUERELEMENTEIGENEMASKE = "optionenArtSteuerelement";
        public const string XMLWURZELELEMENTARTOPTIONEIGENEMASKE = "optionenArtOption";
        public const string XMLWURZELELEMENTDATENTYP = "optionenDatentyp";
        public const string XMLWURZELELEMENTOPERATOR = "optionenOperator";
        public const string XMLWURZELELEMENTZUSAMMENFASSUNGELEMENT = "optionenZusammenfassungElement";
        public const string XMLWURZELELEMENTZUSAMMENFASSUNGWEITERE = "optionenZusammenfassungWeitereFelder";
        public const string XMLWURZELELEMENTARTVERARBEITUNGPOST = "optionenArtVerarbeitungPost";
        public const string XMLWURZELELEMENTFARBE = "optionenFarbe";
        public const string XMLWURZELELEMENTANREDE = "optionenAnrede";
        public const string XMLWURZELELEMENTANREDEGESCHLECHT = "optionenAnredeGeschlecht";
        public const string XMLWURZELELEMENTGRAFIKPARAMETER = "optionenGrafikParameter";
        public const string XMLWURZELELEMENTFRAGEBOGEN = "optionenFragebogen";
        public const string XMLWURZELELEMENTBEWERTUNG = "optionenBewertung";
        public const string XMLWURZELELEMENTINTERPRETATION = "optionenInterpretation";
        /// <summary>
        /// The name ends in BENENNUNG, but the value is only "optionenBestandteil". The matching
        /// entry name is "optionBestandteil".
        /// </summary>
        public const string XMLWURZELELEMENTBESTANDTEILBENENNUNG = "optionenBestandteil";

        // Schemadateiname
        private const string SCHEMADATEINAMEBENENNUNGEIGENSCHAFT = "SchemaDateinameBenennungEigenschaft";

        // Nachfrage RadioGroup
        private const string AUSWAHLRADIOGROUP = "AuswahlRadioGroup";

        // Terminart
        private const string ANZEIGE = "Anzeige";

        /// <summary>
        /// The private suffixes from here on are only joined to the "option" prefix below. Each
        /// public entry name therefore changes along with its suffix. The join is a constant
        /// expression, so the joined value is fixed at compile time, and other assemblies see the
        /// change only after they are rebuilt.
        /// </summary>
        private const string DIABTYP = "Diabtyp";
        private const string GESCHLECHT = "Geschlecht";
        private const string DIABUNTERTYP = "DiabetesUntertyp";
        private const string DIABUNTERTYPKATEGORIEN = "DiabetesUntertypKategorien";
        private const string LAND = "Land";
        private const string BDTKENNUNGART = "BdtKennungArt";
        private const string MONAT = "Monat";
        private const string EINHEIT = "Einheit";
        private const string EINHEITENDEFINITIONGRUPPE = "EinheitendefinitionGruppe";
        private const string EINHEITENDEFINITIONSEITE = "EinheitendefinitionSeite";
        private const string EINHEITENDEFINITIONPARAMETER = "EinheitendefinitionParameter";
        private const string PATIENTENGRUPPEAUSWAHL = "PatientengruppeAuswahl";
        /// <summary>
        /// Unlike the suffixes around it, this one is public, so code outside the class can read
        /// "MigrationDatenSchritt" directly. It equals the root value
        /// "optionenMigrationDatenSchritt" without the "optionen" prefix.
        /// </summary>
        public const string MIGRATIONDATENSCHRITTAUSWAHL = "MigrationDatenSchritt";
        private const string GENOTYP = "Genotyp";
        private const string SPRACHE = "Sprache";
        private const string STATISTIKKATEGORIEN = "StatistikKategorien";
        private const string STATISTIKPARAMETER = "StatistikParameter";
        private const string STATISTIKGRUPPEN = "StatistikGruppen";
        /// <summary>
        /// Singular form, which differs from STATISTIKGRUPPEN only by the final "n". Joining the
        /// wrong one would turn "optionStatistikGruppe" into "optionStatistikGruppen".
        /// </summary>
        private const string STATISTIKGRUPPE = "StatistikGruppe";

        private const string GRAFIKFORMATVORLAGEN = "GrafikFormatVorlagen";
        private const string GRAFIKFORMATVORLAGE = "GrafikFormatVorlage";
        private const string GRAFIKPROFIL = "GrafikProfil";
        private const string INSULIN = "Insulin";
        private const string KONTEXTMENUE = "Kontextmenue";
        private const string KONTEXTMENUEITEMS = "KontextMenueItems";
        private const string PATIENTENGRUPPESEITE = "PatientengruppeSeite";
        private const string PATIENTENGRUPPEELEMENT = "PatientengruppeElement";
        private const string EXPORTEXCELDDG = "ExportExcelDDG";
        private const string ARZTBRIEFBLOCK = "ArztbriefBlock";
        private const string ARZTBRIEFART = "ArztbriefArt";
        private const string ARZTBRIEFLAYOUT = "ArztbriefLayout";
        private const string INSULINART = "InsulinArt";
        private const string WATCHDOGDEFINITIONEN = "WatchdogDefinitionen";
        private const string WATCHDOGKATEGORIEN = "WatchdogKategorien";
        private const string CGMSGRAFIKEN = "CGMSGrafiken";
        /// <summary>
        /// Singular suffix for the entry name "optionCGMSGrafik". The root stays plural as
        /// "optionenCGMSGrafiken".
        /// </summary>
        private const string CGMSGRAFIK = "CGMSGrafik";
        private const string ROTELISTEMEDIKAMENT = "RoteListeMedikament";
        private const string SCHULUNG = "Schulung";
        private const string PASSFELDER = "PassFelder";
        private const string ARTPASSFELDER = "ArtPassFelder";
        private const string BASALRATEINTERVALL = "BasalrateIntervall";
        private const string PROFIL = "Profil";
        private const string ARTPASS = "ArtPass";
        private const string PASSFORMEN = "PassFormen";
        private const string PASSFORM = "PassForm";
        private const string COPING = "Coping";
        /// <summary>
        /// The value is "WHO" without the 5 that the constant name carries, so the entry name comes
        /// out as "optionWHO".
        /// </summary>
        private const string WHO5 = "WHO";
        private const string MEDIKAMENT = "Medikament";
        private const string MEDIKAMENTGRUPPE = "MedikamentGruppe";
        private const string MEDIKAMENTSEITE = "MedikamentSeite";

        private const string MEDIKAMENTSWEET = "MedikamentSWEET";
        private const string GERAET = "Geraet";
        /// <summary>
        /// This is the only suffix in lower case. Its entry name is "optionfelddefinition", and no
        /// root constant in this class carries this list name.
        /// </summary>
        private const string FELDDEFINITION = "felddefinition";
        private const string ARTSTEUERELEMENT = "ArtSteuerelement";
        private const string ARTOPTION = "ArtOption";
        private const string DATENTYP = "Datentyp";
        private const string OPERATOR = "Operator";
        private const string ZUSAMMENFASSUNGELEMENT = "ZusammenfassungElement";
        private const string ZUSAMMENFASSUNGWEITERE = "ZusammenfassungWeitereFelder";
        private const string ARTVERARBEITUNGPOST = "ArtVerarbeitungPost";
        private const string TERMINART = "Terminart";
        private const string ALKOHOL = "Alkohol";
        private const string SPRITZSTELLEN = "Spritzstellen";
        private const string FARBE = "Farbe";
        private const string ANREDE = "Anrede";
        private const string ANREDEGESCHLECHT = "AnredeGeschlecht";
        private const string GRAFIKPARAMETER = "GrafikParameter";
        private const string FRAGEBOGEN = "Fragebogen";
        private const string BEWERTUNG = "Bewertung";
        private const string INTERPRETATION = "Interpretation";
        private const string BESTANDTEIL = "Bestandteil";
        private const string SDSREFERENZWERTE = "SdsReferenzwerte";

        /// <summary>
        /// Shared prefix of every entry name built below. Changing it renames all of them at once:
        /// "optionGeschlecht", "optionLand" and the rest would change together, while the roots
        /// keep their literal "optionen" text.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELN = "option";
        /// <summary>
        ///   XML Name des XML Elementes fuer die einzelnen XML Dateien
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNANZEIGE = XMLELEMENTNAMEEINZELN + ANZEIGE;

        /// <summary>
        /// Joined at compile time: "option" + "Alkohol" gives "optionAlkohol", the entry
        /// counterpart of the root "optionenAlkohol".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNALKOHOL = XMLELEMENTNAMEEINZELN + ALKOHOL;
        /// <summary>
        /// The name says EINZEL rather than EINZELN, as
        /// XMLELEMENTNAMEEINZELEINHEITENDEFINITIONPARAMETER does, but the value follows the same
        /// pattern and is "optionSpritzstellen".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELSPRITZSTELLEN = XMLELEMENTNAMEEINZELN + SPRITZSTELLEN;
        public const string XMLELEMENTNAMEEINZELNTERMINART = XMLELEMENTNAMEEINZELN + TERMINART;
        public const string XMLELEMENTNAMEEINZELNSTATISTIKKATEGORIEN = XMLELEMENTNAMEEINZELN + STATISTIKKATEGORIEN;
        public const string XMLELEMENTNAMEEINZELNSTATISTIKPARAMETER = XMLELEMENTNAMEEINZELN + STATISTIKPARAMETER;
        /// <summary>
        /// Built from the singular suffix, so the value is "optionStatistikGruppe", against the
        /// plural root "optionenStatistikGruppen".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNSTATISTIKGRUPPE = XMLELEMENTNAMEEINZELN + STATISTIKGRUPPE;
        public const string XMLELEMENTNAMEEINZELNEINHEITENDEFINITIONGRUPPE = XMLELEMENTNAMEEINZELN + EINHEITENDEFINITIONGRUPPE;
        public const string XMLELEMENTNAMEEINZELEINHEITENDEFINITIONPARAMETER = XMLELEMENTNAMEEINZELN + EINHEITENDEFINITIONPARAMETER;
        public const string XMLELEMENTNAMEEINZELNEINHEITENDEFINITIONSEITE = XMLELEMENTNAMEEINZELN + EINHEITENDEFINITIONSEITE;

        /// <summary>
        /// Also singular: "optionGrafikFormatVorlage" belongs to the root
        /// "optionenGrafikFormatVorlagen".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNGRAFIKFORMATVORLAGE = XMLELEMENTNAMEEINZELN + GRAFIKFORMATVORLAGE;
        public const string XMLELEMENTNAMEEINZELNGRAFIKPROFIL = XMLELEMENTNAMEEINZELN + GRAFIKPROFIL;
        public const string XMLELEMENTNAMEEINZELNCGMSGRAFIK = XMLELEMENTNAMEEINZELN + CGMSGRAFIK;
        public const string XMLELEMENTNAMEEINZELNGRAFIKPARAMETER = XMLELEMENTNAMEEINZELN + GRAFIKPARAMETER;
        public const string XMLELEMENTNAMEEINZELNSCHEMADATEINAMEBENENNUNGEIGENSCHAFT = XMLELEMENTNAMEEINZELN + SCHEMADATEINAMEBENENNUNGEIGENSCHAFT;
        /// <summary>
        /// Entry counterpart of XMLWURZELELEMENTNACHFRAGERADIOGROUP. The value is
        /// "optionAuswahlRadioGroup", not anything spelled with Nachfrage.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNNACHFRAGERADIOGROUP = XMLELEMENTNAMEEINZELN + AUSWAHLRADIOGROUP;
        public const string XMLELEMENTNAMEEINZELNDIABTYP = XMLELEMENTNAMEEINZELN + DIABTYP;
        public const string XMLELEMENTNAMEEINZELNGESCHLECHT = XMLELEMENTNAMEEINZELN + GESCHLECHT;
        public const string XMLELEMENTNAMEEINZELNDIABUNTERTYPKATEGORIEN = XMLELEMENTNAMEEINZELN + DIABUNTERTYPKATEGORIEN;
        public const string XMLELEMENTNAMEEINZELNDIABUNTERTYP = XMLELEMENTNAMEEINZELN + DIABUNTERTYP;
        public const string XMLELEMENTNAMEEINZELNLAND = XMLELEMENTNAMEEINZELN + LAND;
        public const string XMLELEMENTNAMEEINZELNBDTKENNUNGART = XMLELEMENTNAMEEINZELN + BDTKENNUNGART;
        public const string XMLELEMENTNAMEEINZELNMONAT = XMLELEMENTNAMEEINZELN + MONAT;
        public const string XMLELEMENTNAMEEINZELNSPRACHE = XMLELEMENTNAMEEINZELN + SPRACHE;
        public const string XMLELEMENTNAMEEINZELNEINHEIT = XMLELEMENTNAMEEINZELN + EINHEIT;
        /// <summary>
        /// Gives "optionfelddefinition", in lower case after the prefix. Because XML names are
        /// case-sensitive, an element spelled "optionFelddefinition" would not match this name.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNFELDDEFINITION = XMLELEMENTNAMEEINZELN + FELDDEFINITION;
        public const string XMLELEMENTNAMEEINZELNGENOTYP = XMLELEMENTNAMEEINZELN + GENOTYP;
        public const string XMLELEMENTNAMEEINZELNINSULIN = XMLELEMENTNAMEEINZELN + INSULIN;
        public const string XMLELEMENTNAMEEINZELNKONTEXTMENUE = XMLELEMENTNAMEEINZELN + KONTEXTMENUE;
        public const string XMLELEMENTNAMEEINZELNKONTEXTMENUEITEMS = XMLELEMENTNAMEEINZELN + KONTEXTMENUEITEMS;
        public const string XMLELEMENTNAMEEINZELNPATIENTENGRUPPESEITE = XMLELEMENTNAMEEINZELN + PATIENTENGRUPPESEITE;
        public const string XMLELEMENTNAMEEINZELNPATIENTENGRUPPEELEMENT = XMLELEMENTNAMEEINZELN + PATIENTENGRUPPEELEMENT;
        /// <summary>
        /// Built from PATIENTENGRUPPEAUSWAHL, so the value is "optionPatientengruppeAuswahl". It
        /// differs from the root "optionenPatientengruppeAuswahl" only in the prefix.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNPATIENTENGRUPPEAUSWAHLOPTION = XMLELEMENTNAMEEINZELN + PATIENTENGRUPPEAUSWAHL;
        public const string XMLELEMENTNAMEEINZELNEXPORTEXCELDDG = XMLELEMENTNAMEEINZELN + EXPORTEXCELDDG;
        public const string XMLELEMENTNAMEEINZELNARZTBRIEFBLOCK = XMLELEMENTNAMEEINZELN + ARZTBRIEFBLOCK;
        public const string XMLELEMENTNAMEEINZELNARZTBRIEFART = XMLELEMENTNAMEEINZELN + ARZTBRIEFART;
        public const string XMLELEMENTNAMEEINZELNARZTBRIEFLAYOUT = XMLELEMENTNAMEEINZELN + ARZTBRIEFLAYOUT;
        public const string XMLELEMENTNAMEEINZELNINSULINART = XMLELEMENTNAMEEINZELN + INSULINART;
        /// <summary>
        /// The constant name says WATCHDOG only, but the value is built from the plural suffix
        /// WATCHDOGDEFINITIONEN and is "optionWatchdogDefinitionen".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNWATCHDOG = XMLELEMENTNAMEEINZELN + WATCHDOGDEFINITIONEN;
        public const string XMLELEMENTNAMEEINZELNWATCHDOGKATEGORIE = XMLELEMENTNAMEEINZELN + WATCHDOGKATEGORIEN;

        public const string XMLELEMENTNAMEEINZELNROTELISTEMEDIKAMENT = XMLELEMENTNAMEEINZELN + ROTELISTEMEDIKAMENT;
        public const string XMLELEMENTNAMEEINZELNSCHULUNG = XMLELEMENTNAMEEINZELN + SCHULUNG;
        public const string XMLELEMENTNAMEEINZELNPASSFELDER = XMLELEMENTNAMEEINZELN + PASSFELDER;
        public const string XMLELEMENTNAMEEINZELNARTPASSFELDER = XMLELEMENTNAMEEINZELN + ARTPASSFELDER;
        public const string XMLELEMENTNAMEEINZELNBASALRATEINTERVALL = XMLELEMENTNAMEEINZELN + BASALRATEINTERVALL;
        public const string XMLELEMENTNAMEEINZELNPROFIL = XMLELEMENTNAMEEINZELN + PROFIL;
        public const string XMLELEMENTNAMEEINZELNARTPASS = XMLELEMENTNAMEEINZELN + ARTPASS;
        /// <summary>
        /// Singular suffix, so the value is "optionPassForm", against the plural root
        /// "optionenPassFormen".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNPASSFORM = XMLELEMENTNAMEEINZELN + PASSFORM;
        public const string XMLELEMENTNAMEEINZELNCOPING = XMLELEMENTNAMEEINZELN + COPING;
        /// <summary>
        /// Gives "optionWHO", with no 5 in the value.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNWHO5 = XMLELEMENTNAMEEINZELN + WHO5;
        public const string XMLELEMENTNAMEEINZELNMEDIKAMENT = XMLELEMENTNAMEEINZELN + MEDIKAMENT;
        public const string XMLELEMENTNAMEEINZELNMEDIKAMENTGRUPPE = XMLELEMENTNAMEEINZELN + MEDIKAMENTGRUPPE;
        public const string XMLELEMENTNAMEEINZELNMEDIKAMENTSEITE = XMLELEMENTNAMEEINZELN + MEDIKAMENTSEITE;
        public const string XMLELEMENTNAMEEINZELNMEDIKAMENTSWEET = XMLELEMENTNAMEEINZELN + MEDIKAMENTSWEET;

        public const string XMLELEMENTNAMEEINZELNGERAET = XMLELEMENTNAMEEINZELN + GERAET;
        /// <summary>
        /// The constant names end in EIGENEMASKE, but the values come only from ARTSTEUERELEMENT
        /// and ARTOPTION: "optionArtSteuerelement" and "optionArtOption". They match the roots
        /// "optionenArtSteuerelement" and "optionenArtOption".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNARTSTEUERELEMENTEIGENEMASKE = XMLELEMENTNAMEEINZELN + ARTSTEUERELEMENT;
        public const string XMLELEMENTNAMEEINZELNARTOPTIONEIGENEMASKE = XMLELEMENTNAMEEINZELN + ARTOPTION;
        public const string XMLELEMENTNAMEEINZELNDATENTYP = XMLELEMENTNAMEEINZELN + DATENTYP;
        public const string XMLELEMENTNAMEEINZELNOPERATOR = XMLELEMENTNAMEEINZELN + OPERATOR;
        /// <summary>
        /// Gives "optionZusammenfassungElement". The next constant gives
        /// "optionZusammenfassungWeitereFelder", which carries the word Felder that its constant
        /// name leaves out.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNZUSAMMENFASSUNGELEMENT = XMLELEMENTNAMEEINZELN + ZUSAMMENFASSUNGELEMENT;
        public const string XMLELEMENTNAMEEINZELNZUSAMMENFASSUNGWEITERE = XMLELEMENTNAMEEINZELN + ZUSAMMENFASSUNGWEITERE;
        public const string XMLELEMENTNAMEEINZELNARTVERARBEITUNGPOST = XMLELEMENTNAMEEINZELN + ARTVERARBEITUNGPOST;

        public const string XMLELEMENTNAMEEINZELNFARBE = XMLELEMENTNAMEEINZELN + FARBE;
        public const string XMLELEMENTNAMEEINZELNANREDE = XMLELEMENTNAMEEINZELN + ANREDE;
        public const string XMLELEMENTNAMEEINZELNANREDEGESCHLECHT = XMLELEMENTNAMEEINZELN + ANREDEGESCHLECHT;
        public const string XMLELEMENTNAMEEINZELNFRAGEBOGEN = XMLELEMENTNAMEEINZELN + FRAGEBOGEN;
        public const string XMLELEMENTNAMEEINZELNBEWERTUNG = XMLELEMENTNAMEEINZELN + BEWERTUNG;
        public const string XMLELEMENTNAMEEINZELNINTERPRETATION = XMLELEMENTNAMEEINZELN + INTERPRETATION;
        /// <summary>
        /// Gives "optionBestandteil". BENENNUNG in the constant name takes no part in the value.
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNBESTANDTEILBENENNUNG = XMLELEMENTNAMEEINZELN + BESTANDTEIL;

        /// <summary>
        /// Entry counterpart of the root "optionenSdsReferenzwerte". Its value is
        /// "optionSdsReferenzwerte".
        /// </summary>
        public const string XMLELEMENTNAMEEINZELNSDSREFERENZWERTE = XMLELEMENTNAMEEINZELN + SDSREFERENZWERTE;

        /// <summary>
        ///   Aufbau vom XMLWOERTerbuch
        /// </summary>
        public const string XMLELEMENTWOERTERBUCHSCHLUESSELLANG = "woerterbuchlang";

        /// <summary>
        /// Like the key above, these woerterbuch names are plain literals with no "option" prefix
        /// and no suffix, so one value serves whatever list is being read. "woerterbuchlang2"
        /// differs from "woerterbuchlang" only by the trailing 2.
        /// </summary>
        public const string XMLELEMENTWOERTERBUCHSCHLUESSELLANG2 = "woerterbuchlang2";
        public const string XMLELEMENTWOERTERBUCHSCHLUESSELKURZ = "woerterbuchkurz";
        public const string XMLELEMENTWOERTERBUCHSCHLUESSELGANZKURZ = "woerterbuchganzkurz";

        /// <summary>
        ///   Namen der Elemente Bezeichnung im XMLWOERTErbuch 
        /// </summary>
        public const string XMLELEMENTBEZEICHNUNGLANG = "bezlang";

        /// <summary>
        /// Field names inside an entry. Their values do not always follow the constant names:
        /// SORTIERUNG holds "reihenfolge" and NICHTMEHRVERFUEGBAR holds "nichtmehr". When matching
        /// a file, go by the value, not the name.
        /// </summary>
        public const string XMLELEMENTBEZEICHNUNGKURZ = "bezkurz";
        public const string XMLELEMENTBEZEICHNUNGSCHLUESSEL = "schluessel";
        public const string XMLELEMENTBEZEICHNUNGSPEICHERWERT = "speicherwert";
        public const string XMLELEMENTBEZEICHNUNGSORTIERUNG = "reihenfolge";
        public const string XMLELEMENTBEZEICHNUNGNICHTMEHRVERFUEGBAR = "nichtmehr";
        /// <summary>
        /// Named LANDBEZEICHNUNG, but the value is "plzlaenge". Like "dpv" and "sweet", it is a
        /// plain literal in the same style as the field names above.
        /// </summary>
        public const string XMLELEMENTLANDBEZEICHNUNGPLZ = "plzlaenge";

        public const string XMLELEMENTLANDBEZEICHNUNGDPV = "dpv";

        /// <summary>
        ///   Indikator fuer das WOerter der CSV Datei, fuer die SWEET Geraete
        /// </summary>
        public const string XMLELEMENTLANDBEZEICHNUNGSWEET = "sweet";
    }
}
