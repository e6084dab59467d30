using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
  /// <summary>
  /// Klasse zur Datenbankkommunikation - zwischen Datenbankdienst und Nutzerklient
  /// Diese wurde ausgelagert, da verschiedene Datenbankformat implementiert werden sollen und um eine Übersichtlichkeit bzw. Gliederung der Datenbankkommunikation über Tabellen zu gewährleisten 
  /// </summary>
  public partial class Datenbankkommunikation : IDatenbankKommunikation
  {
    #region Interfaceimplementierung

    #region Diagnose

    /// <summary>
    /// Liest den Datensatz der diagnosen-Tabelle aus dem System aus.
    /// </summary>
    /// <param name="austauschPsqlFilter">Austauschklasse für ein Filter. Enthält die Informationen, nach welchen die Datensätze gefiltert werden sollen.</param>
    /// <returns>Datensatz der diagnosen-Tabelle aus der Datenbank.</returns>
    public diagnosenDTO HoleDiagnose(AustauschPsqlDiagnose austauschPsqlFilter)
    {
      // The lambda runs in memory against entity rows, so the key comparison uses the entity
      // type's equality; a Parameter1 that matches no icd_id leaves the result to how
      // LadeDatensatzDatenbank treats an empty match.
      System.Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, bool> filter = (x) => x.icd_id == austauschPsqlFilter.Parameter1;

      // The second argument is passed as null so that only the filter selects the row; the five
      // type arguments must stay in this order (DBO, table, DTO, entity, converter) to match the
      // shared access layer.
      return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<diagnosenDBO, DatenbankTabelleDiagnose, diagnosenDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, DatenumwandlungServerDiagnose>(austauschPsqlFilter.InformationenDatenbank, null, filter);
    }

    /// <summary>
    /// Liest alle Datensätze aus der diagnosen-Tabelle aus der Datenbank aus.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Auslesen benötigt werden.</param>
    /// <returns>Alle Datensätze aus der diagnosen-Tabelle aus der Datenbank.</returns>
    public IList<diagnosenDTO> HoleListeDiagnose(AustauschPsqlDiagnose austauschPsql)
    {
      // Lists every row of the diagnosen table with no filter; only the database information from
      // the exchange object is passed on, so any filter values it carries are ignored.
      return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<diagnosenDBO, DatenbankTabelleDiagnose, diagnosenDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, DatenumwandlungServerDiagnose>(austauschPsql.InformationenDatenbank);
    }

    /// <summary>
    /// Aktualisiert bzw. ändert den Datensatz aus der Tabelle diagnosen in der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Datenbankaktualisierung benötigt werden.</param>
    /// <returns>true wenn die Aktualisierung gelungen ist, sonst false.</returns>
    public bool AktualisiereDiagnose(AustauschPsqlDiagnose austauschPsql, ref diagnosenDTO datensatz, ref string message)
    {
      // datensatz and message are passed by reference so the access layer can hand back the stored
      // record and a status text; the bool result alone does not say why an update failed.
      return zugriffTabellenPatientendaten.AktualisiereDatensatz<diagnosenDBO, DatenbankTabelleDiagnose, diagnosenDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, DatenumwandlungServerDiagnose>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Löscht den Datensatz aus der Tabelle diagnosen aus der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Löschen benötigt werden.</param>
    /// <returns>true wenn das Löschen gelungen ist, sonst false.</returns>
    public bool LoescheDiagnose(AustauschPsqlDiagnose austauschPsql, ref diagnosenDTO datensatz, ref string message)
    {
      // Deletion goes by the record passed in datensatz, not by the Parameter fields of the
      // exchange object.
      return this.zugriffTabellenPatientendaten.LoescheDatensatz<diagnosenDBO, DatenbankTabelleDiagnose, diagnosenDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, DatenumwandlungServerDiagnose>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Legt einen neuen Datensatz für die Tabelle diagnosen in der Datenbank an.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Anlage des Datensatzes benötigt werden.</param>
    /// <returns>Ergebnis der Anlage des Datensatzes.</returns>
    public int LegeDatensatzAnDiagnose(AustauschPsqlDiagnose austauschPsql, ref diagnosenDTO datensatz, ref string message)
    {
      // The int result comes straight from LegeDatensatzAn and is returned unchanged; datensatz
      // may come back changed by the access layer after the insert.
      return this.zugriffTabellenPatientendaten.LegeDatensatzAn<diagnosenDBO, DatenbankTabelleDiagnose, diagnosenDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.diagnosen, DatenumwandlungServerDiagnose>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }
    #endregion

    #region DPVVersion

    /// <summary>
    /// Liest den Datensatz der version-Tabelle aus dem System aus.
    /// </summary>
    /// <param name="austauschPsqlFilter">Austauschklasse für ein Filter. Enthält die Informationen, nach welchen die Datensätze gefiltert werden sollen.</param>
    /// <returns>Datensatz der version-Tabelle aus der Datenbank.</returns>
    public versionDTO HoleDPVVersion(AustauschPsqlDPVVersion austauschPsqlFilter)
    {
      // The version row is matched by version1 against Parameter1, so the caller must pass the
      // version value itself rather than a numeric row key.
      System.Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, bool> filter = (x) => x.version1 == austauschPsqlFilter.Parameter1;

      // Same single-row read pattern as for diagnoses, with the version types in the fixed order
      // DBO, table, DTO, entity, converter.
      return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<versionDBO, DatenbankTabelleDPVVersion, versionDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, DatenumwandlungServerDPVVersion>(austauschPsqlFilter.InformationenDatenbank, null, filter);
    }

    /// <summary>
    /// Liest alle Datensätze aus der version-Tabelle aus der Datenbank aus.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Auslesen benötigt werden.</param>
    /// <returns>Alle Datensätze aus der version-Tabelle aus der Datenbank.</returns>
    public IList<versionDTO> HoleListeDPVVersion(AustauschPsqlDPVVersion austauschPsql)
    {
      // Lists every row of the version table; the Parameter fields of the exchange object play no
      // part here.
      return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<versionDBO, DatenbankTabelleDPVVersion, versionDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, DatenumwandlungServerDPVVersion>(austauschPsql.InformationenDatenbank);
    }

    /// <summary>
    /// Aktualisiert bzw. ändert den Datensatz aus der Tabelle version in der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Datenbankaktualisierung benötigt werden.</param>
    /// <returns>true wenn die Aktualisierung gelungen ist, sonst false.</returns>
    public bool AktualisiereDPVVersion(AustauschPsqlDPVVersion austauschPsql, ref versionDTO datensatz, ref string message)
    {
      // The update result and the message are both set by the access layer; this method adds no
      // checks of its own.
      return zugriffTabellenPatientendaten.AktualisiereDatensatz<versionDBO, DatenbankTabelleDPVVersion, versionDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, DatenumwandlungServerDPVVersion>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Löscht den Datensatz aus der Tabelle version aus der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Löschen benötigt werden.</param>
    /// <returns>true wenn das Löschen gelungen ist, sonst false.</returns>
    public bool LoescheDPVVersion(AustauschPsqlDPVVersion austauschPsql, ref versionDTO datensatz, ref string message)
    {
      // The version row to delete is given by datensatz, not by Parameter1.
      return this.zugriffTabellenPatientendaten.LoescheDatensatz<versionDBO, DatenbankTabelleDPVVersion, versionDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, DatenumwandlungServerDPVVersion>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Legt einen neuen Datensatz für die Tabelle version in der Datenbank an.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Anlage des Datensatzes benötigt werden.</param>
    /// <returns>Ergebnis der Anlage des Datensatzes.</returns>
    public int LegeDatensatzAnDPVVersion(AustauschPsqlDPVVersion austauschPsql, ref versionDTO datensatz, ref string message)
    {
      // The result of the insert is passed through unchanged from the access layer.
      return this.zugriffTabellenPatientendaten.LegeDatensatzAn<versionDBO, DatenbankTabelleDPVVersion, versionDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.version, DatenumwandlungServerDPVVersion>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }
    #endregion

    #region EmpfaengerArzt

    /// <summary>
    /// Liest den Datensatz der dpv_arzt-Tabelle aus dem System aus.
    /// </summary>
    /// <param name="austauschPsqlFilter">Austauschklasse für ein Filter. Enthält die Informationen, nach welchen die Datensätze gefiltert werden sollen.</param>
    /// <returns>Datensatz der dpv_arzt-Tabelle aus der Datenbank.</returns>
    public dpv_arztDTO HoleEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsqlFilter)
    {
      // A receiving physician is found by a_id alone; Parameter1 of AustauschPsqlEmpfaengerArzt
      // must hold that id.
      System.Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, bool> filter = (x) => x.a_id == austauschPsqlFilter.Parameter1;

      // The single-row read uses the dpv_arzt types; a wrong converter type in this list would
      // convert rows with the wrong mapping.
      return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<dpv_arztDBO, DatenbankTabelleEmpfaengerArzt, dpv_arztDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, DatenumwandlungServerEmpfaengerArzt>(austauschPsqlFilter.InformationenDatenbank, null, filter);
    }

    /// <summary>
    /// Liest alle Datensätze aus der dpv_arzt-Tabelle aus der Datenbank aus.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Auslesen benötigt werden.</param>
    /// <returns>Alle Datensätze aus der dpv_arzt-Tabelle aus der Datenbank.</returns>
    public IList<dpv_arztDTO> HoleListeEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsql)
    {
      // Lists every row of the dpv_arzt table without filtering.
      return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<dpv_arztDBO, DatenbankTabelleEmpfaengerArzt, dpv_arztDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, DatenumwandlungServerEmpfaengerArzt>(austauschPsql.InformationenDatenbank);
    }

    /// <summary>
    /// Aktualisiert bzw. ändert den Datensatz aus der Tabelle dpv_arzt in der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Datenbankaktualisierung benötigt werden.</param>
    /// <returns>true wenn die Aktualisierung gelungen ist, sonst false.</returns>
    public bool AktualisiereEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsql, ref dpv_arztDTO datensatz, ref string message)
    {
      // Updates the record in datensatz; the access layer may write back the record and a status
      // text through the ref parameters.
      return zugriffTabellenPatientendaten.AktualisiereDatensatz<dpv_arztDBO, DatenbankTabelleEmpfaengerArzt, dpv_arztDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, DatenumwandlungServerEmpfaengerArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Löscht den Datensatz aus der Tabelle dpv_arzt aus der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Löschen benötigt werden.</param>
    /// <returns>true wenn das Löschen gelungen ist, sonst false.</returns>
    public bool LoescheEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsql, ref dpv_arztDTO datensatz, ref string message)
    {
      // The physician row to delete is given by datensatz, not by a_id in the exchange object.
      return this.zugriffTabellenPatientendaten.LoescheDatensatz<dpv_arztDBO, DatenbankTabelleEmpfaengerArzt, dpv_arztDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, DatenumwandlungServerEmpfaengerArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Legt einen neuen Datensatz für die Tabelle dpv_arzt in der Datenbank an.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Anlage des Datensatzes benötigt werden.</param>
    /// <returns>Ergebnis der Anlage des Datensatzes.</returns>
    public int LegeDatensatzAnEmpfaengerArzt(AustauschPsqlEmpfaengerArzt austauschPsql, ref dpv_arztDTO datensatz, ref string message)
    {
      // The insert result is returned as the access layer gives it.
      return this.zugriffTabellenPatientendaten.LegeDatensatzAn<dpv_arztDBO, DatenbankTabelleEmpfaengerArzt, dpv_arztDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.dpv_arzt, DatenumwandlungServerEmpfaengerArzt>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }
    #endregion

    #region Fotodokumentation

    /// <summary>
    /// Liest den Datensatz der fotos-Tabelle aus dem System aus.
    /// </summary>
    /// <param name="austauschPsqlFilter">Austauschklasse für ein Filter. Enthält die Informationen, nach welchen die Datensätze gefiltert werden sollen.</param>
    /// <returns>Datensatz der fotos-Tabelle aus der Datenbank.</returns>
    public fotosDTO HoleFotodokumentation(AustauschPsqlFotodokumentation austauschPsqlFilter)
    {
      // A photo record is found by foto_id alone; Parameter1 of AustauschPsqlFotodokumentation
      // must hold that id.
      System.Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, bool> filter = (x) => x.foto_id == austauschPsqlFilter.Parameter1;

      // The single-row read uses the fotos types with the foto_id filter built above.
      return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<fotosDBO, DatenbankTabelleFotodokumentation, fotosDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, DatenumwandlungServerFotodokumentation>(austauschPsqlFilter.InformationenDatenbank, null, filter);
    }

    /// <summary>
    /// Liest alle Datensätze aus der fotos-Tabelle aus der Datenbank aus.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Auslesen benötigt werden.</param>
    /// <returns>Alle Datensätze aus der fotos-Tabelle aus der Datenbank.</returns>
    public IList<fotosDTO> HoleListeFotodokumentation(AustauschPsqlFotodokumentation austauschPsql)
    {
      // Lists every row of the fotos table without filtering.
      return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<fotosDBO, DatenbankTabelleFotodokumentation, fotosDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, DatenumwandlungServerFotodokumentation>(austauschPsql.InformationenDatenbank);
    }

    /// <summary>
    /// Aktualisiert bzw. ändert den Datensatz aus der Tabelle fotos in der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Datenbankaktualisierung benötigt werden.</param>
    /// <returns>true wenn die Aktualisierung gelungen ist, sonst false.</returns>
    public bool AktualisiereFotodokumentation(AustauschPsqlFotodokumentation austauschPsql, ref fotosDTO datensatz, ref string message)
    {
      // Updates the photo record given in datensatz; success and message come from the access
      // layer.
      return zugriffTabellenPatientendaten.AktualisiereDatensatz<fotosDBO, DatenbankTabelleFotodokumentation, fotosDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, DatenumwandlungServerFotodokumentation>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Löscht den Datensatz aus der Tabelle fotos aus der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Löschen benötigt werden.</param>
    /// <returns>true wenn das Löschen gelungen ist, sonst false.</returns>
    public bool LoescheFotodokumentation(AustauschPsqlFotodokumentation austauschPsql, ref fotosDTO datensatz, ref string message)
    {
      // The photo row to delete is given by datensatz.
      return this.zugriffTabellenPatientendaten.LoescheDatensatz<fotosDBO, DatenbankTabelleFotodokumentation, fotosDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, DatenumwandlungServerFotodokumentation>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Legt einen neuen Datensatz für die Tabelle fotos in der Datenbank an.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Anlage des Datensatzes benötigt werden.</param>
    /// <returns>Ergebnis der Anlage des Datensatzes.</returns>
    public int LegeDatensatzAnFotodokumentation(AustauschPsqlFotodokumentation austauschPsql, ref fotosDTO datensatz, ref string message)
    {
      // The insert result is passed through unchanged.
      return this.zugriffTabellenPatientendaten.LegeDatensatzAn<fotosDBO, DatenbankTabelleFotodokumentation, fotosDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.fotos, DatenumwandlungServerFotodokumentation>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }
    #endregion

    #region FreiesSchema

    /// <summary>
    /// Liest den Datensatz der freiins-Tabelle aus dem System aus.
    /// </summary>
    /// <param name="austauschPsqlFilter">Austauschklasse für ein Filter. Enthält die Informationen, nach welchen die Datensätze gefiltert werden sollen.</param>
    /// <returns>Datensatz der freiins-Tabelle aus der Datenbank.</returns>
    public freiinsDTO HoleFreiesSchema(AustauschPsqlFreiesSchema austauschPsqlFilter)
    {
      // The freiins record has no single key here, so all four fields must match: auf_dat,
      // bis_empf, datum and pat_nr come from Parameter1 to Parameter4 in that order. Swapping two
      // parameters still compiles when their types agree but finds no row or the wrong one.
      System.Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.freiins, bool> filter = (x) => x.auf_dat == austauschPsqlFilter.Parameter1 && x.bis_empf == austauschPsqlFilter.Parameter2 && x.datum == austauschPsqlFilter.Parameter3 && x.pat_nr == austauschPsqlFilter.Parameter4;

      // Uses the same access call as the other single-row reads; only the combined four-field
      // filter differs.
      return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<freiinsDBO, DatenbankTabelleFreiesSchema, freiinsDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.freiins, DatenumwandlungServerFreiesSchema>(austauschPsqlFilter.InformationenDatenbank, null, filter);
    }

    /// <summary>
    /// Liest alle Datensätze aus der freiins-Tabelle aus der Datenbank aus.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Auslesen benötigt werden.</param>
    /// <returns>Alle Datensätze aus der freiins-Tabelle aus der Datenbank.</returns>
    public IList<freiinsDTO> HoleListeFreiesSchema(AustauschPsqlFreiesSchema austauschPsql)
    {
      // Lists every row of the freiins table; the four key parameters are not used for the list.
      return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<freiinsDBO, DatenbankTabelleFreiesSchema, freiinsDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.freiins, DatenumwandlungServerFreiesSchema>(austauschPsql.InformationenDatenbank);
    }

    /// <summary>
    /// Aktualisiert bzw. ändert den Datensatz aus der Tabelle freiins in der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für die Datenbankaktualisierung benötigt werden.</param>
    /// <returns>true wenn die Aktualisierung gelungen ist, sonst false.</returns>
    public bool AktualisiereFreiesSchema(AustauschPsqlFreiesSchema austauschPsql, ref freiinsDTO datensatz, ref string message)
    {
      // The record to update is taken from datensatz, so its four key fields decide which row is
      // changed.
      return zugriffTabellenPatientendaten.AktualisiereDatensatz<freiinsDBO, DatenbankTabelleFreiesSchema, freiinsDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.freiins, DatenumwandlungServerFreiesSchema>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }

    /// <summary>
    /// Löscht den Datensatz aus der Tabelle freiins aus der Datenbank.
    /// </summary>
    /// <param name="austauschPsql">Informationen die für das Löschen benötigt werden.</param>
    /// <returns>true wenn das Löschen gelungen ist, sonst false.</returns>
    public bool LoescheFreiesSchema(AustauschPsqlFreiesSchema austauschPsql, ref freiinsDTO datensatz, ref string message)
    {
      // The record to delete is taken from datensatz; unlike the other regions, freiins has no
      // create method in this class.
      return this.zugriffTabellenPatientendaten.LoescheDatensatz<freiinsDBO, DatenbankTabelleFreiesSchema, freiinsDTO, QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.freiins, DatenumwandlungServerFreiesSchema>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
    }
    #endregion
    #endregion
  }
}
