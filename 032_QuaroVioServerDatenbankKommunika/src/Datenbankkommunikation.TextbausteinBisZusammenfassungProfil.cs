using System;
using System.Collections.Generic;
using System.ServiceModel;

using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Views;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation {

  /// <summary>Zugriff über "Inter-Process-Communication" (IPC). </summary>
  public partial class Datenbankkommunikation : IDatenbankKommunikation {

    #region public Methoden
    #region IDatenbankKommunikation

    #region Datenbankzugriff

    #region Tabelle System

    #region "textbau": Anzeige des Textbausteins
    /// <summary>Holt die Liste der Datensätze der Tabelle "textbau" </summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "textbau".</param>
    public IList<textbauDTO> HoleListeTextbaustein(AustauschPsqlTextbaustein austauschPsql) {
      // The five type arguments always come in the same order: record class, table class, DTO,
      // table entity, converter. All five must belong to the same table. Swapping one for a type
      // of another table can still compile if the generic constraints allow it, yet it would read
      // or write the wrong table.
      return (zugriffTabellenSystem.LadeListeDatensaetze<textbauDBO, DatenbankTabelleTextbaustein, textbauDTO, Daten.Datenbank.Tabellen.System.textbau,
                                                         DatenumwandlungServerTextbaustein>(austauschPsql.InformationenDatenbank));
    }

    /// <summary>Aktualisiert einen Datensatz in der Tabelle textbau.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "textbau".</param>
    /// <param name="datensatz">Der zu aktualisierende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool AktualisiereTextbaustein(AustauschPsqlTextbaustein austauschPsql, ref textbauDTO datensatz, ref string message) {
      // The DTO is passed by ref, so after the call the caller's variable holds whatever instance
      // the generic update left in it, which may differ from the one sent. The message is also
      // passed by ref, and any error text set by the update reaches the caller through it, next to
      // the returned flag.
      return (zugriffTabellenSystem.AktualisiereDatensatz<textbauDBO, DatenbankTabelleTextbaustein, textbauDTO, Daten.Datenbank.Tabellen.System.textbau,
                                                          DatenumwandlungServerTextbaustein>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Löscht einen Datensatz in der Tabelle "textbau".</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "textbau".</param>
    /// <param name="datensatz">Der zu löschende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool LoescheTextbaustein(AustauschPsqlTextbaustein austauschPsql, ref textbauDTO datensatz, ref string message) {
      // Delete uses the same ref contract as update. The caller must check both the returned flag
      // and the message, since the flag alone does not carry the error text.
      return (zugriffTabellenSystem.LoescheDatensatz<textbauDBO, DatenbankTabelleTextbaustein, textbauDTO, Daten.Datenbank.Tabellen.System.textbau,
                                                     DatenumwandlungServerTextbaustein>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Legt einen neuen Datensatz an.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "textbau".</param>
    /// <param name="datensatz">Neuer Datensatz in der Tabelle.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Id vom neuen Datensatz.</returns>
    public int LegeDatensatzAnTextbaustein(AustauschPsqlTextbaustein austauschPsql, ref textbauDTO datensatz, ref string message) {
      // The new id comes back as the return value, while the DTO passed by ref can be replaced as
      // well. A caller that keeps using its old reference after the call may miss values set
      // during the insert.
      return (zugriffTabellenSystem.LegeDatensatzAn<textbauDBO, DatenbankTabelleTextbaustein, textbauDTO, Daten.Datenbank.Tabellen.System.textbau,
                                                    DatenumwandlungServerTextbaustein>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }
    #endregion

    #region "watchdog_vfp": Anzeige des Überwachungsprofils
    /// <summary>Holt den Datensatz der Tabelle "watchdog_vfp" </summary>
    /// <param name="austauschPsqlFilter">Daten zum Datenaustausch mit der Datenbank "watchdog_vfp".</param>
    public watchdogDTO HoleWatchdogDefinitionVFP(AustauschPsqlWatchdogDefinitionVFP austauschPsqlFilter) {
      // The filter compares wd_id with Parameter1, so the caller must put the watchdog id into
      // Parameter1 before calling. The second argument is passed as null, and only the lambda
      // narrows the query.
      return (zugriffTabellenSystem.LadeDatensatzDatenbank<watchdogDBO, DatenbankTabelleWatchdogDefinitionVFP, watchdogDTO,
                                                           Daten.Datenbank.Tabellen.System.watchdog, DatenumwandlungServerWatchdogDefinitionVFP>(austauschPsqlFilter.InformationenDatenbank, null, x => x.wd_id == austauschPsqlFilter.Parameter1));
    }

    /// <summary>Holt die Liste der Datensätze der Tabelle "watchdog_vfp" </summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "watchdog_vfp".</param>
    public IList<watchdogDTO> HoleListeWatchdogDefinitionVFP(AustauschPsqlWatchdogDefinitionVFP austauschPsql) {
      // The type arguments use the entity type watchdog and the table class
      // DatenbankTabelleWatchdogDefinitionVFP. The entity's name does not carry the _vfp suffix of
      // the table text, so search for the table class when tracing this table.
      return (zugriffTabellenSystem.LadeListeDatensaetze<watchdogDBO, DatenbankTabelleWatchdogDefinitionVFP, watchdogDTO, Daten.Datenbank.Tabellen.System.watchdog,
                                                         DatenumwandlungServerWatchdogDefinitionVFP>(austauschPsql.InformationenDatenbank));
    }

    /// <summary>Aktualisiert einen Datensatz in der Tabelle watchdog_vfp.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "watchdog_vfp".</param>
    /// <param name="datensatz">Der zu aktualisierende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool AktualisiereWatchdogDefinitionVFP(AustauschPsqlWatchdogDefinitionVFP austauschPsql, ref watchdogDTO datensatz, ref string message) {
      // Same ref contract as the other updates. The watchdog entity and converter must stay paired
      // with DatenbankTabelleWatchdogDefinitionVFP.
      return (zugriffTabellenSystem.AktualisiereDatensatz<watchdogDBO, DatenbankTabelleWatchdogDefinitionVFP, watchdogDTO,
                                                          Daten.Datenbank.Tabellen.System.watchdog, DatenumwandlungServerWatchdogDefinitionVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Löscht einen Datensatz in der Tabelle "watchdog_vfp".</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "watchdog_vfp".</param>
    /// <param name="datensatz">Der zu löschende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool LoescheWatchdogDefinitionVFP(AustauschPsqlWatchdogDefinitionVFP austauschPsql, ref watchdogDTO datensatz, ref string message) {
      // Delete for watchdog definitions reports its result only through the returned flag and the
      // message passed by ref.
      return (zugriffTabellenSystem.LoescheDatensatz<watchdogDBO, DatenbankTabelleWatchdogDefinitionVFP, watchdogDTO,
                                                     Daten.Datenbank.Tabellen.System.watchdog, DatenumwandlungServerWatchdogDefinitionVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Legt einen neuen Datensatz an.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "watchdog_vfp".</param>
    /// <param name="datensatz">Neuer Datensatz in der Tabelle.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Id vom neuen Datensatz.</returns>
    public int LegeDatensatzAnWatchdogDefinitionVFP(AustauschPsqlWatchdogDefinitionVFP austauschPsql, ref watchdogDTO datensatz, ref string message) {
      // The returned int is the id of the inserted watchdog definition.
      return (zugriffTabellenSystem.LegeDatensatzAn<watchdogDBO, DatenbankTabelleWatchdogDefinitionVFP, watchdogDTO, Daten.Datenbank.Tabellen.System.watchdog,
                                                    DatenumwandlungServerWatchdogDefinitionVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }
    #endregion

    #region "dpv_docvorlagen_vfp": Anzeige der Wordvorlagen
    /// <summary>Holt den Datensatz der Tabelle "dpv_docvorlagen" </summary>
    /// <param name="austauschPsqlFilter">Daten zum Datenaustausch mit der Datenbank "dpv_docvorlagen".</param>
    public dpv_docvorlagenDTO HoleWordvorlagen(AustauschPsqlWordvorlagen austauschPsqlFilter) {
      // Same pattern as the watchdog lookup, but keyed on vrl_id. Parameter1 of
      // AustauschPsqlWordvorlagen must hold the template id, and the second argument stays null.
      return (zugriffTabellenSystem.LadeDatensatzDatenbank<dpv_docvorlagenDBO, DatenbankTabelleWordvorlagen, dpv_docvorlagenDTO,
                                                           Daten.Datenbank.Tabellen.System.dpv_docvorlagen, DatenumwandlungServerWordvorlagen>(austauschPsqlFilter.InformationenDatenbank, null, x => x.vrl_id == austauschPsqlFilter.Parameter1));
    }
    
    /// <summary>Holt die Liste der Datensätze der Tabelle "dpv_docvorlagen_vfp" </summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "dpv_docvorlagen_vfp".</param>
    public IList<dpv_docvorlagenDTO> HoleListeWordvorlagen(AustauschPsqlWordvorlagen austauschPsql) {
      // The list holds all Word templates reachable through InformationenDatenbank. No vrl_id
      // filter is applied here, unlike HoleWordvorlagen.
      return (zugriffTabellenSystem.LadeListeDatensaetze<dpv_docvorlagenDBO, DatenbankTabelleWordvorlagen, dpv_docvorlagenDTO,
                                                         Daten.Datenbank.Tabellen.System.dpv_docvorlagen, DatenumwandlungServerWordvorlagen>(austauschPsql.InformationenDatenbank));
    }
    
    /// <summary>Aktualisiert einen Datensatz in der Tabelle dpv_docvorlagen.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "dpv_docvorlagen_vfp".</param>
    /// <param name="datensatz">Der zu aktualisierende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool AktualisiereWordvorlagen(AustauschPsqlWordvorlagen austauschPsql, ref dpv_docvorlagenDTO datensatz, ref string message) {
      // Update of a Word template uses the same ref contract for the record and the message as the
      // other tables.
      return (zugriffTabellenSystem.AktualisiereDatensatz<dpv_docvorlagenDBO, DatenbankTabelleWordvorlagen, dpv_docvorlagenDTO,
                                                          Daten.Datenbank.Tabellen.System.dpv_docvorlagen, DatenumwandlungServerWordvorlagen>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Löscht einen Datensatz in der Tabelle "dpv_docvorlagen_vfp".</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "dpv_docvorlagen_vfp".</param>
    /// <param name="datensatz">Der zu löschende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool LoescheWordvorlagen(AustauschPsqlWordvorlagen austauschPsql, ref dpv_docvorlagenDTO datensatz, ref string message) {
      // Delete of a Word template reports its result through the returned flag and the message
      // passed by ref.
      return (zugriffTabellenSystem.LoescheDatensatz<dpv_docvorlagenDBO, DatenbankTabelleWordvorlagen, dpv_docvorlagenDTO,
                                                     Daten.Datenbank.Tabellen.System.dpv_docvorlagen, DatenumwandlungServerWordvorlagen>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Legt einen neuen Datensatz an.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "dpv_docvorlagen_vfp".</param>
    /// <param name="datensatz">Neuer Datensatz in der Tabelle.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Id vom neuen Datensatz.</returns>
    public int LegeDatensatzAnWordvorlagen(AustauschPsqlWordvorlagen austauschPsql, ref dpv_docvorlagenDTO datensatz, ref string message) {
      // The returned int is the id of the new template record.
      return (zugriffTabellenSystem.LegeDatensatzAn<dpv_docvorlagenDBO, DatenbankTabelleWordvorlagen, dpv_docvorlagenDTO, Daten.Datenbank.Tabellen.System.dpv_docvorlagen,
                                                    DatenumwandlungServerWordvorlagen>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }
    #endregion

    #region "zus_felder_vfp": Anzeige der Zusammenfassung Felder
    /// <summary>Holt den Datensatz der Tabelle "zus_felder_vfp" </summary>
    /// <param name="austauschPsqlFilter">Daten zum Datenaustausch mit der Datenbank "zus_felder_vfp".</param>
    public zus_felderDTO HoleZusammenfassungFeldVFP(AustauschPsqlZusammenfassungFeldVFP austauschPsqlFilter) {
      // This is the only lookup keyed on two columns: a record is chosen by id_profil from
      // Parameter1 together with schluessel from Parameter2, so a caller must set both parameters.
      // If only one is set, the other is compared with whatever value the parameter object holds.
      return (zugriffTabellenSystem.LadeDatensatzDatenbank<zus_felderDBO, DatenbankTabelleZusammenfassungFeldVFP, zus_felderDTO,
                                                           zus_felder, DatenumwandlungServerZusammenfassungFeldVFP>(austauschPsqlFilter.InformationenDatenbank, null, x => x.id_profil == austauschPsqlFilter.Parameter1 && x.schluessel == austauschPsqlFilter.Parameter2));
    }
    
    /// <summary>Holt die Liste der Datensätze der Tabelle "zus_felder_vfp" </summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_felder_vfp".</param>
    public IList<zus_felderDTO> HoleListeZusammenfassungFeldVFP(AustauschPsqlZusammenfassungFeldVFP austauschPsql) {
      // Here zus_felder is written with its full namespace, while the single-record lookup uses
      // the short name. Both refer to the entity imported through
      // QuaroVio.Server.Daten.Datenbank.Tabellen.System, so they must stay the same type.
      return (zugriffTabellenSystem.LadeListeDatensaetze<zus_felderDBO, DatenbankTabelleZusammenfassungFeldVFP, zus_felderDTO, Daten.Datenbank.Tabellen.System.zus_felder,
                                                         DatenumwandlungServerZusammenfassungFeldVFP>(austauschPsql.InformationenDatenbank));
    }
    
    /// <summary>Aktualisiert einen Datensatz in der Tabelle zus_felder_vfp.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_felder_vfp".</param>
    /// <param name="datensatz">Der zu aktualisierende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool AktualisiereZusammenfassungFeldVFP(AustauschPsqlZusammenfassungFeldVFP austauschPsql, ref zus_felderDTO datensatz, ref string message) {
      // An update of a summary field relies on the converter to carry both key columns, id_profil
      // and schluessel, since together they identify the field.
      return (zugriffTabellenSystem.AktualisiereDatensatz<zus_felderDBO, DatenbankTabelleZusammenfassungFeldVFP, zus_felderDTO,
                                                          Daten.Datenbank.Tabellen.System.zus_felder, DatenumwandlungServerZusammenfassungFeldVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Löscht einen Datensatz in der Tabelle "zus_felder_vfp".</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_felder_vfp".</param>
    /// <param name="datensatz">Der zu löschende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool LoescheZusammenfassungFeldVFP(AustauschPsqlZusammenfassungFeldVFP austauschPsql, ref zus_felderDTO datensatz, ref string message) {
      // Delete of a summary field reports its result through the returned flag and the message
      // passed by ref.
      return (zugriffTabellenSystem.LoescheDatensatz<zus_felderDBO, DatenbankTabelleZusammenfassungFeldVFP, zus_felderDTO,
                                                     Daten.Datenbank.Tabellen.System.zus_felder, DatenumwandlungServerZusammenfassungFeldVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Legt einen neuen Datensatz an.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_felder_vfp".</param>
    /// <param name="datensatz">Neuer Datensatz in der Tabelle.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Id vom neuen Datensatz.</returns>
    public int LegeDatensatzAnZusammenfassungFeldVFP(AustauschPsqlZusammenfassungFeldVFP austauschPsql, ref zus_felderDTO datensatz, ref string message) {
      // The returned int is the id produced by the insert, even though lookups of this table use
      // the two-part key instead.
      return (zugriffTabellenSystem.LegeDatensatzAn<zus_felderDBO, DatenbankTabelleZusammenfassungFeldVFP, zus_felderDTO, Daten.Datenbank.Tabellen.System.zus_felder,
                                                    DatenumwandlungServerZusammenfassungFeldVFP>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }
    #endregion

    #region "zus_profile": Anzeige der Zusammenfassungsprofile
    /// <summary>Holt den Datensatz der Tabelle "zus_profile" </summary>
    /// <param name="austauschPsqlFilter">Daten zum Datenaustausch mit der Datenbank "zus_profile".</param>
    public zus_profileDTO HoleZusammenfassungProfil(AustauschPsqlZusammenfassungProfil austauschPsqlFilter) {
      // The profile is looked up by id_profil from Parameter1 alone. The same column is the first
      // half of the two-part key used for zus_felder, so a profile id taken from here can be
      // passed as Parameter1 there.
      return (zugriffTabellenSystem.LadeDatensatzDatenbank<zus_profileDBO, DatenbankTabelleZusammenfassungProfil,
                                                           zus_profileDTO, zus_profile, DatenumwandlungServerZusammenfassungProfil>(austauschPsqlFilter.InformationenDatenbank, null, x => x.id_profil == austauschPsqlFilter.Parameter1));
    }
    
    /// <summary>Holt die Liste der Datensätze der Tabelle "zus_profile" </summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_profile".</param>
    public IList<zus_profileDTO> HoleListeZusammenfassungProfil(AustauschPsqlZusammenfassungProfil austauschPsql) {
      // Lists all summary profiles. No Parameter1 filter is applied here.
      return (zugriffTabellenSystem.LadeListeDatensaetze<zus_profileDBO, DatenbankTabelleZusammenfassungProfil, zus_profileDTO, zus_profile,
                                                         DatenumwandlungServerZusammenfassungProfil>(austauschPsql.InformationenDatenbank));
    }
    
    /// <summary>Aktualisiert einen Datensatz in der Tabelle zus_profile.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_profile".</param>
    /// <param name="datensatz">Der zu aktualisierende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool AktualisiereZusammenfassungProfil(AustauschPsqlZusammenfassungProfil austauschPsql, ref zus_profileDTO datensatz, ref string message) {
      // Update of a summary profile uses the same ref contract for the record and the message.
      return (zugriffTabellenSystem.AktualisiereDatensatz<zus_profileDBO, DatenbankTabelleZusammenfassungProfil, zus_profileDTO,
                                                          zus_profile, DatenumwandlungServerZusammenfassungProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Löscht einen Datensatz in der Tabelle "zus_profile".</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_profile".</param>
    /// <param name="datensatz">Der zu löschende Datensatz.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Zeigt an ob alle verarbeiteten Datensätze keine Aktualisierungsprobleme hatten.</returns>
    public bool LoescheZusammenfassungProfil(AustauschPsqlZusammenfassungProfil austauschPsql, ref zus_profileDTO datensatz, ref string message) {
      // Delete of a summary profile reports its result only through the returned flag and the
      // message passed by ref.
      return (zugriffTabellenSystem.LoescheDatensatz<zus_profileDBO, DatenbankTabelleZusammenfassungProfil, zus_profileDTO,
                                                     zus_profile, DatenumwandlungServerZusammenfassungProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }

    /// <summary>Legt einen neuen Datensatz an.</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "zus_profile".</param>
    /// <param name="datensatz">Neuer Datensatz in der Tabelle.</param>
    /// <param name="message">Eventuelle Fehlermeldung.</param>
    /// <exception cref="List{KeyValuePair{object, Tuple}}">Wenn Fehler auftreten.</exception>
    /// <returns>Id vom neuen Datensatz.</returns>
    public int LegeDatensatzAnZusammenfassungProfil(AustauschPsqlZusammenfassungProfil austauschPsql, ref zus_profileDTO datensatz, ref string message) {
      // The returned int is the id of the new profile. It is the value later matched against
      // id_profil.
      return (zugriffTabellenSystem.LegeDatensatzAn<zus_profileDBO, DatenbankTabelleZusammenfassungProfil, zus_profileDTO, zus_profile,
                                                    DatenumwandlungServerZusammenfassungProfil>(austauschPsql.InformationenDatenbank, ref datensatz, ref message));
    }
    #endregion
    #endregion

    #region Fachklassen-Views
    #region Patientendaten
    #region "view_patentenediten_uebersicht_hausaerzte": Übersicht betreuender Arzt
    /// <summary>Holt die Liste der Datensätze der View "view_patentenediten_uebersicht_hausaerzte" (Übersicht betreuender Arzt)</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "view_uebersicht_betr_arzt".</param>
    public IList<uebersicht_betr_arztDTO> HoleListeUebersichtBetreuenderArzt(AustauschPsqlBetreuenderArzt austauschPsql) {
      // Views go through zugriffViewsPatientendaten, not zugriffTabellenSystem, and only a list
      // read is offered here. Every type argument is written with its full namespace, and the
      // record, view, DTO, entity and converter must all belong to the same view.
      return (zugriffViewsPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Views.Patientendaten.uebersicht_betr_arztDBO, Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtBetreuenderArzt, 
                                                         uebersicht_betr_arztDTO, Daten.Datenbank.Views.Patientendaten.uebersicht_betr_arzt, Datenumwandlung.Views.Patientendaten.DatenumwandlungServerUebersichtBetreuenderArzt>(austauschPsql.InformationenDatenbank));
    }
    #endregion
    #region "view_patientenedit_uebersicht_empfarzt": Übersicht Empfängerarzt von DPV-Verträgen 
    /// <summary>Holt die Liste der Datensätze der View "view_patientenedit_uebersicht_empf_arzt" (Übersicht Empfängerarzt von DPV-Verträgen)</summary>
    /// <param name="austauschPsql">Daten zum Datenaustausch mit der Datenbank "view_patientenedit_uebersicht_empfarzt".</param>
    public IList<uebersicht_dpv_arztDTO> HoleListeUebersichtEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsql) {
      // Like the view above, this list takes only InformationenDatenbank, so no patient or
      // physician filter is applied in this method.
      return (zugriffViewsPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Views.Patientendaten.uebersicht_dpv_arztDBO, Daten.Datenbank.DatenbankView.Patientendaten.DatenbankViewUebersichtEmpfaengerArzt, 
                                                         uebersicht_dpv_arztDTO, Daten.Datenbank.Views.Patientendaten.uebersicht_dpv_arzt, Datenumwandlung.Views.Patientendaten.DatenumwandlungServerUebersichtEmpfaengerArzt>(austauschPsql.InformationenDatenbank));
    }
    #endregion
    #endregion
    #endregion

    #endregion
    #endregion
    #endregion
  }
}
