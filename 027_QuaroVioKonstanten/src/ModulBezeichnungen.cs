/*
 * Holds the fixed names the program refers to by string, as public compile-time constants grouped
 * into region names, ribbon names (Mn prefix), workspace names (Frm prefix), module names (Mdl
 * prefix) and view-model names (Vm prefix). The class has no state and no methods; other code
 * reads its fields, so every place that needs one of these names gets the identical literal. The
 * suffix after the prefix usually repeats across groups for the same feature, but not always, and
 * not every feature has a name in every group.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Konstanten {
    /// <summary>
    /// Every member is public const, so the compiler copies each value into each assembly that
    /// reads it. After a value changes, all those assemblies must be rebuilt, or they keep using
    /// the old string.
    /// </summary>
    public class ModulBezeichnungen {
        /// <summary>
        /// These four values are the only ones in the class without a group prefix. The last two
        /// differ only by the trailing Verwandte.
        /// </summary>
        public const String REGIONNAMERIBBON = "MenueBereich";
        public const String REGIONNAMEARBEITSBEREICH = "ArbeitsBereich";
        public const String REGIONNAMEARBEITSBEREICHFORMULAR = "FormularBereich";
        public const String REGIONNAMEARBEITSBEREICHVERWANDTEFORMULAR = "FormularBereichVerwandte";

        /// <summary>
        /// Ribbon values all start with Mn, but the suffix cannot always be carried over to other
        /// groups by swapping the prefix. For example, RIBBONEMPFAENGER is MnEmpfaenger while
        /// ARBEITSBEREICHEMPFAENGER is FrmArztbriefempfaenger.
        /// </summary>
        public const String RIBBONEMPFAENGER = "MnEmpfaenger";
        public const String RIBBONFOTODOKUMENTATIONBEARBEITEN = "MnFotodokumentationBearbeiten";
        public const String RIBBONFOTODOKUMENTATIONUEBERSICHT = "MnFotodokumentationUebersicht";
        public const String RIBBONKOSTENTRAEGER = "MnKostentraeger";
        public const String RIBBONMEMOFELD = "MnMemofeldBearbeiten";
        public const String RIBBONDATENSATZMEMOFELD = "MnDatensatzMemoBearbeiten";
        public const String RIBBONEIGENEMASKEBEARBEITEN = "MnEigeneMaskeBearbeiten";
        public const String RIBBONVERWANDTE = "MnVerwandte";
        /// <summary>
        /// This is the regular case, where all four groups share one suffix: MnAuswahlDiagnosen,
        /// FrmAuswahlDiagnosen, MdlAuswahlDiagnosen and VmAuswahlDiagnosen.
        /// </summary>
        public const String RIBBONAUSWAHLDIAGNOSEN = "MnAuswahlDiagnosen";
        public const String RIBBONDATENINTEGRITAET = "MnDatenintegritaet";
        /// <summary>
        /// The suffix changes between groups here. MnSystemmenue pairs with FrmSystemeinstellungen
        /// and MdlSystemeinstellungen.
        /// </summary>
        public const String RIBBONSYSTEMMENUE = "MnSystemmenue";
        public const String RIBBONEINHEITENDEFINITION = "MnEinheitendefinition";
        public const String RIBBONSERIENBRIEFE = "MnSerienbriefeVerwaltung";
        public const String RIBBONSTRUKTURQUALITAET = "MnStrukturqualitaet";
        public const String RIBBONTEXTBAUSTEINE = "MnTextbausteine";
        public const String RIBBONWATCHDOG = "MnWatchdog";
        public const String RIBBONEIGENEMASKENVERWALTUNG = "MnEigeneMaskenVerwaltung";
        public const String RIBBONZUSAMMENFASSUNGSPROFIL = "MnZusammenfassungProfil";
        public const String RIBBONGRAFIKPROFIL = "MnGrafikprofil";
        public const String RIBBONARZTBRIEFVORLAGENUEBERSICHT = "MnArztbriefvorlagenVerwaltung";
        public const String RIBBONARZTBRIEFVORLAGE = "MnArztbriefvorlage";
        public const String RIBBONSTATISTIK = "MnStatistik";
        public const String RIBBONPATIENTENGRUPPERGEBNISPATIENTEN = "MnPatientengruppeErgebnisPatienten";
        public const String RIBBONEINHEITENDEFINITIONUEBERSICHT = "MnEinheitendefinitionUebersicht";
        public const String RIBBONHAUPTFENSTER = "MnHauptfenster";
        /// <summary>
        /// The value is MnPatientSuche, whose suffix matches ARBEITSBEREICHSUCHE (FrmPatientSuche)
        /// rather than a workspace constant with PATIENTENSUCHE in its name.
        /// </summary>
        public const String RIBBONPATIENTENSUCHE = "MnPatientSuche";
        public const String RIBBONDATENBLATT = "MnDatenblatt";
        public const String RIBBONAUSGABEN = "MnAusgaben";
        public const String RIBBONDIABETESPASS = "MnDiabetesPass";
        /// <summary>
        /// The SUCHE constants in this group hold Uebersicht values. The matching workspace values
        /// are FrmArztbriefempfaengerUebersicht and FrmKostentraegerUebersicht.
        /// </summary>
        public const String RIBBONSUCHEEMPFAENGER = "MnEmpfaengerUebersicht";
        public const String RIBBONSUCHEKOSTENTRAEGER = "MnKostentraegerUebersicht";
        public const String RIBBONAUSWAHLDATUMSONSTIGES = "MnAuswahlDatumSonstiges";
        /// <summary>
        /// The constant name contains SUCHE, but the value does not. It shares the suffix
        /// PatientengruppeFreiWaehlbar with the workspace and module values.
        /// </summary>
        public const String RIBBONSUCHEPATIENTENGRUPPEFREIWAEHLBAR = "MnPatientengruppeFreiWaehlbar";
        public const String RIBBONIMPORTEINSTELLUNGEN = "MnImportEinstellungen";
        public const String RIBBONDATENIMPORT = "MnDatenimport";
        public const String RIBBONDDGANERKENNUNG = "MnAnerkennungDdg";
        public const String RIBBONWORDVORLAGEBEARBEITEN = "MnWordVorlageBearbeiten";

        /// <summary>
        /// The workspace group has more entries than the ribbon group. Names such as
        /// FrmPatientSucheTermin, the DruckListe values and the Zusammenspielen values have no Mn
        /// counterpart.
        /// </summary>
        public const String ARBEITSBEREICHEMPFAENGER = "FrmArztbriefempfaenger";
        public const String ARBEITSBEREICHAUSWAHLDIAGNOSEN = "FrmAuswahlDiagnosen";
        public const String ARBEITSBEREICHEIGENEMASKEBEARBEITEN = "FrmEigeneMaskeBearbeiten";
        public const String ARBEITSBEREICHFOTODOKUMENTATIONBEARBEITEN = "FrmFotodokumentationBearbeiten";
        public const String ARBEITSBEREICHFOTODOKUMENTATIONUEBERSICHT = "FrmFotodokumentationUebersicht";
        public const String ARBEITSBEREICHKOSTENTRAEGER = "FrmKostentraeger";
        public const String ARBEITSBEREICHMEMOFELD = "FrmMemofeldBearbeiten";
        public const String ARBEITSBEREICHDATENSATZMEMO = "FrmDatensatzMemoBearbeiten";
        public const String ARBEITSBEREICHVERWANDTE = "FrmVerwandte";
        public const String ARBEITSBEREICHDATENINTEGRITAET = "FrmDatenintegritaet";
        public const String ARBEITSBEREICHEIGENEMASKENVERWALTUNG = "FrmEigeneMaskenVerwaltung";
        public const String ARBEITSBEREICHSERIENBRIEFE = "FrmSerienbriefeVerwaltung";
        public const String ARBEITSBEREICHSYSTEMMENUE = "FrmSystemeinstellungen";
        public const String ARBEITSBEREICHTEXTBAUSTEINE = "FrmTextbausteine";
        public const String ARBEITSBEREICHWATCHDOG = "FrmWatchdog";
        public const String ARBEITSBEREICHZUSAMMENFASSUNGSPROFIL = "FrmZusammenfassungProfil";
        public const String ARBEITSBEREICHGRAFIKPROFIL = "FrmGrafikProfil";
        public const String ARBEITSBEREICHARZTBRIEFVORLAGENUEBERSICHT = "FrmArztbriefvorlagenVerwaltung";
        public const String ARBEITSBEREICHARZTBRIEFVORLAGE = "FrmArztbriefvorlage";
        public const String ARBEITSBEREICHSTATISTIK = "FrmStatistik";
        public const String ARBEITSBEREICHPATIENTENGRUPPERGEBNISPATIENTEN = "FrmPatientengruppeErgebnisPatienten";
        /// <summary>
        /// FrmPatientengruppeErgebnisVerlauf has no value with the same suffix in any other group.
        /// </summary>
        public const String ARBEITSBEREICHPATIENTENGRUPPERGEBNISVERLAUF = "FrmPatientengruppeErgebnisVerlauf";
        public const String ARBEITSBEREICHEINHEITENDEFINTIONUEBERSICHT = "FrmEinheitendefinitionUebersicht";
        public const String ARBEITSBEREICHHAUPTFENSTER = "FrmHauptfenster";
        public const String ARBEITSBEREICHDATENBLATT = "FrmDatenblatt";
        public const String ARBEITSBEREICHAUSGABEN = "FrmAusgaben";
        public const String ARBEITSBEREICHDIABETESPASS = "FrmDiabetesPass";
        public const String ARBEITSBEREICHSUCHE = "FrmPatientSuche";
        public const String ARBEITSBEREICHSUCHETERMIN = "FrmPatientSucheTermin";
        /// <summary>
        /// From here on, several SUCHE constants hold DruckListe values; for example,
        /// ARBEITSBEREICHSUCHEPATIENT is FrmDruckListePatient. Code must match on the value, so
        /// search for the string and not the constant name when tracing where a form is used.
        /// </summary>
        public const String ARBEITSBEREICHSUCHEPATIENT = "FrmDruckListePatient";
        public const String ARBEITSBEREICHSUCHEDRUCKTERMIN = "FrmDruckListeTermin";
        public const String ARBEITSBEREICHSUCHEDRUCKFOTOS = "FrmDruckListeFotos";
        public const String ARBEITSBEREICHSUCHEEMPFAENGER = "FrmArztbriefempfaengerUebersicht";
        public const String ARBEITSBEREICHSUCHEKOSTENTRAEGER = "FrmKostentraegerUebersicht";
        public const String ARBEITSBEREICHSUCHEARZTBRIEF = "FrmDruckListeArztbrief";
        /// <summary>
        /// These three share the stem FrmSucheZusammenspielen and differ only in their last word.
        /// Code that compares only a prefix of the value would not tell them apart.
        /// </summary>
        public const String ARBEITSBEREICHSUCHEZUSAMMENSPIELENPATIENT = "FrmSucheZusammenspielenPatient";
        public const String ARBEITSBEREICHSUCHEZUSAMMENSPIELENARZT = "FrmSucheZusammenspielenArzt";
        public const String ARBEITSBEREICHSUCHEZUSAMMENSPIELENKOSTENTRAEGER = "FrmSucheZusammenspielenKostentraeger";
        public const String ARBEITSBEREICHSUCHEUMWANDLUNGTERMIN = "FrmUmwandlungTermin";
        public const String ARBEITSBEREICHAUSWAHLDATUMSONSTIGES = "FrmAuswahlDatumSonstiges";
        public const String ARBEITSBEREICHEINHEITENDEFINITION = "FrmEinheitendefinition";
        public const String ARBEITSBEREICHSTRUKTURQUALITAET = "FrmStrukturqualitaet";
        public const String ARBEITSBEREICHPATIENTENGRUPPEFREIWAEHLBAR = "FrmPatientengruppeFreiWaehlbar";
        public const String ARBEITSBEREICHIMPORTEINSTELLUNGEN = "FrmImportEinstellungen";
        public const String ARBEITSBEREICHDATENIMPORT = "FrmDatenimport";
        public const String ARBEITSBEREICHDDGANERKENNUNG = "FrmAnerkennungDdg";
        public const String ARBEITSBEREICHWORDVORLAGEBEARBEITEN = "FrmWordVorlageBearbeiten";
        public const String ARBEITSBEREICHSUCHETRANSFEREXPORT = "FrmSuchePatiententransferExport";
        public const String ARBEITSBEREICHSUCHESERIENBRIEF = "FrmSucheSerienbrief";

        /// <summary>
        /// The module group declares its constants with the lowercase string keyword, while the
        /// other groups use String. Both denote System.String, so the mix changes nothing.
        /// </summary>
        public const string MODULNAMEEMPFAENGER = "MdlEmpfaenger";
        public const string MODULNAMEFOTODOKUMENTATIONBEARBEITEN = "MdlFotodokumentationBearbeiten";
        public const string MODULNAMEFOTODOKUMENTATIONUEBERSICHT = "MdlFotodokumentationUebersicht";
        public const string MODULNAMEFOTODOKUMENTATIONZUORDNUNG = "MdlFotodokumentationZuordnung";
        public const string MODULNAMEKOSTENTRAEGER = "MdlKostentraeger";
        public const string MODULNAMEEMEMOFELD = "MdlMemofeldBearbeiten";
        public const string MODULNAMETEXTBAUSTEIN = "MdlTextbaustein";
        public const string MODULNAMEEIGENEMASKEBEARBEITEN = "MdlEigeneMaskeBearbeiten";
        /// <summary>
        /// The value is singular, MdlVerwandter, while the ribbon and workspace values use the
        /// plural Verwandte.
        /// </summary>
        public const string MODULNAMEVERWANDTE = "MdlVerwandter";
        public const string MODULNAMEAUSWAHLDIAGNOSEN = "MdlAuswahlDiagnosen";
        public const string MODULNAMESERIENBRIEFVORLAGENBEARBEITEN = "MdlSerienbriefvorlageBearbeiten";
        public const string MODULNAMESUCHEZUORDNUNGVERWANDTE = "MdlSucheZuordnungVerwandte";
        public const string MODULNAMESUCHEEMPFAENGER = "MdlSucheEmpfaenger";
        public const string MODULNAMESUCHEEMPFAENGERZUGEORDNET = "MdlSucheEmpfaengerZugeordnet";
        public const string MODULNAMESUCHEEMPFAENGERZUORDNUNG = "MdlSucheEmpfaengerZuordnung";
        public const string MODULNAMEAUSWAHLEMPFAENGER = "MdlAuswahlEmpfaenger";
        public const string MODULNAMESUCHEKOSTENTRAEGER = "MdlSucheKostentraeger";
        public const string MODULNAMESUCHEKOSTENTRAEGERZUORDNUNG = "MdlSucheKostentraegerZuordnung";
        public const string MODULNAMEAUSWAHLKOSTENTRAEGER = "MdlAuswahlKostentraeger";
        public const string MODULNAMEAUSWAHLEINHEITENDEFINITION = "MdlAuswahlEinheitendefinition";
        public const string MODULNAMEAUSWAHLSTRUKTURQUALITAET = "MdlAuswahlStrukturqualitaet";
        public const string MODULNAMEPATIENTENGRUPPEFREIWAEHLBAR = "MdlPatientengruppeFreiWaehlbar";
        public const string MODULNAMESUCHESERIENBRIEFE = "MdlSucheSerienbriefe";
        public const string MODULNAMESUCHEPATIENTENTRANSFER = "MdlSuchePatientenTransfer";
        public const string MODULNAMEDATENINTEGRITAET = "MdlDatenintegritaet";
        public const string MODULNAMESYSTEMEINSTELLUNGEN = "MdlSystemeinstellungen";
        public const string MODULNAMEEINHEITENDEFINITION = "MdlEinheitendefinition";
        public const string MODULNAMESTRUKTURQUALITAET = "MdlStrukturqualitaet";
        public const string MODULNAMESERIENBRIEFE = "MdlSerienbriefeVerwaltung";
        public const string MODULNAMETEXTBAUSTEINVERWALTUNG = "MdlTextbausteine";
        public const string MODULNAMEWATCHDOG = "MdlWatchdog";
        public const string MODULNAMEEIGENEMASKENVERWALTUNG = "MdlEigeneMaskenVerwaltung";
        public const string MODULNAMEWORDVORLAGEBEARBEITEN = "MdlWordVorlageBearbeiten";
        public const string MODULNAMEZUSAMMENFASSUNGSPROFIL = "MdlZusammenfassungProfil";
        public const string MODULNAMEARZTBRIEFVORLAGENUEBERSICHT = "MdlArztbriefvorlagenVerwaltung";
        public const string MODULNAMEARZTBRIEFVORLAGE = "MdlArztbriefvorlage";
        public const string MODULNAMESTATISTIK = "MdlStatistik";
        /// <summary>
        /// The module value inserts FreiWaehlbar (MdlPatientengruppeFreiWaehlbarErgebnisPatienten).
        /// The ribbon and workspace values are PatientengruppeErgebnisPatienten without it.
        /// </summary>
        public const string MODULNAMEPATIENTENGRUPPERGEBNISPATIENTEN = "MdlPatientengruppeFreiWaehlbarErgebnisPatienten";
        public const string MODULNAMEEINHEITENDEFINTIONUEBERSICHT = "MdlEinheitendefinitionUebersicht";
        public const string MODULNAMEDIABETESPASS = "MdlDiabetesPass";
        /// <summary>
        /// The constant name lacks the NAME part that the other module constants carry, but its
        /// value still follows the Mdl pattern.
        /// </summary>
        public const string MODULAUSGABEN = "MdlAusgaben";

        /// <summary>
        /// View-model values all start with Vm. Some features have no view-model name, for example
        /// DIABETESPASS, which has ribbon, workspace and module names only.
        /// </summary>
        public const String VIEWMODELMEMOFELDBEARBEITEN = "VmMemofeldBearbeiten";
        public const String VIEWMODELTEXTBAUSTEIN = "VmTextbaustein";
        public const String VIEWMODELSERIENBRIEFVORLAGEBEARBEITEN = "VmSerienbriefVorlageBearbeiten";
        public const String VIEWMODELEIGENEMASKEBEARBEITEN = "VmEigeneMaskeBearbeiten";
        public const String VIEWMODELEMPFAENGER = "VmEmpfaenger";
        public const String VIEWMODELFOTODOKUMENTATIONBEARBEITEN = "VmFotodokumentationBearbeiten";
        public const String VIEWMODELFOTODOKUMENTATIONUEBERSICHT = "VmFotodokumentationUebersicht";
        public const String VIEWMODELFOTODOKUMENTATIONZUORDNUNG = "VmFotodokumentationZuordnung";
        public const String VIEWMODELKOSTENTRAEGER = "VmKostentraeger";
        public const String VIEWMODELAUSWAHLDIAGNOSEN = "VmAuswahlDiagnosen";
        public const String VIEWMODELSTRUKTURQUALITAET = "VmStrukturqualitaet";
        public const String VIEWMODELDATENINTEGRITAET = "VmDatenintegritaet";
        public const String VIEWMODELEIGENEMASKENVERWALTUNG = "VmEigeneMaskenVerwaltung";
        public const String VIEWMODELEINHEITENDEFINITION = "VmEinheitendefinition";
        public const String VIEWMODELSERIENBRIEFE = "VmSerienbriefeVerwaltung";
        public const String VIEWMODELTEXTBAUSTEINVERWALTUNG = "VmTextbausteinVerwaltung";
        public const String VIEWMODELWATCHDOG = "VmWatchdog";
        public const String VIEWMODELWORDVORLAGEBEARBEITEN = "VmWordVorlageBearbeiten";
        public const String VIEWMODELARZTBRIEFVORLAGENUEBERSICHT = "VmArztbriefvorlagenVerwaltung";
        public const String VIEWMODELARZTBRIEFVORLAGE = "VmArztbriefvorlage";

        /// <summary>
        /// The Uebersicht suffixes here match the ribbon values MnEmpfaengerUebersicht and
        /// MnKostentraegerUebersicht. VmPatientSucheBasis has no value with the same suffix in
        /// another group.
        /// </summary>
        public const String VIEWMODELEMPFAENGERUEBERSICHT = "VmEmpfaengerUebersicht";
        public const String VIEWMODELKOSTENTRAEGERUEBERSICHT = "VmKostentraegerUebersicht";
        public const String VIEWMODELPATIENTSUCHEBASIS = "VmPatientSucheBasis";

        /// <summary>
        /// Of these, only VmDatenblatt, VmHauptfenster, VmDatenimport and VmAnerkennungDdg share
        /// their suffix with a ribbon value, and none of the four has a module constant.
        /// </summary>
        public const String VIEWMODELAUSWAHLEINHEITENDEFINITION = "VmAuswahlEinheitendefinition";
        public const String VIEWMODELAUSWAHLSTRUKTURQUALITAET = "VmAuswahlStrukturqualitaet";
        public const String VIEWMODELPATIENTENGRUPPEFREIWAEHLBAR = "VmPatientengruppeFreiWaehlbar";
        public const String VIEWMODELDATENBLATT = "VmDatenblatt";
        public const String VIEWMODELHAUPTFENSTER = "VmHauptfenster";
        public const String VIEWMODELDATENIMPORT = "VmDatenimport";
        public const String VIEWMODELDDGANERKENNUNG = "VmAnerkennungDdg";

        public const String VIEWMODELSTATISTIK = "VmStatistik";
        /// <summary>
        /// The word order differs from the module value. Here it is
        /// ErgebnisPatientengruppeFreiWaehlbar; there it is
        /// PatientengruppeFreiWaehlbarErgebnisPatienten.
        /// </summary>
        public const String VIEWMODELERGEBNISPATIENTENGRUPPEFREIWAEHLBAR = "VmErgebnisPatientengruppeFreiWaehlbar";
        public const String VIEWMODELEINHEITENDEFINITIONUEBERSICHT = "VmEinheitendefinitionUebersicht";
    }
}
