using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Verwaltung;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    /// <summary>
    /// Die Datenbankkommunikation des Servers.
    /// Stellt die Übertragungsmethoden für WCF-Dienste zur Kommunikation mit den Clients zur Verfügung.
    /// </summary>
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        //*****************************************************************************************
        #region Methoden für die Kommunikation

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole die Informationen für einen Datensatz in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsqlFilter">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen des Datensatzes der in der Datenbank gesucht wurde.</returns>
        public sono_sdDTO HoleSonographieSchilddruese(AustauschPsqlSonographieSchilddruese austauschPsqlFilter)
        {
            // The five type arguments always follow the same order: database object, table class,
            // transfer object, entity and converter. A shifted argument either fails to compile or
            // pairs the wrong converter with the table. The filter binds Parameter1 to auf_dat and
            // Parameter2 to pat_nr, so the client must fill the exchange object in that order.
            // Swapping them compares a date field with a patient number. If austauschPsqlFilter is
            // null, reading InformationenDatenbank throws a NullReferenceException before the
            // access layer is reached.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                sono_sdDBO, DatenbankTabelleSonographieSchilddruese, sono_sdDTO,
                sono_sd, DatenumwandlungServerSonographieSchilddruese>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole alle Informationen für alle Datensätze in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen der Datensätze die in der Datenbank gesucht wurden.</returns>
        public IList<sono_sdDTO> HoleListeSonographieSchilddruese(AustauschPsqlSonographieSchilddruese austauschPsql)
        {
            // Only InformationenDatenbank is passed, with no filter expression. The list therefore
            // covers the whole table, and Parameter1 and Parameter2 of the exchange object are
            // ignored here.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<
                sono_sdDBO, DatenbankTabelleSonographieSchilddruese, sono_sdDTO,
                sono_sd, DatenumwandlungServerSonographieSchilddruese>(
                    austauschPsql.InformationenDatenbank);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Aktualisiere die Werte von einem Datensatz in einer Datenbank-Tabelle.
        /// Wenn der Datensatz noch nicht vorhanden ist, wird der Datensatz neu angelegt.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank aktualisiert werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreicher Aktualisierung (oder Neuanlage) des Datensatzes oder False bei einem Fehler.</returns>
        public bool AktualisiereSonographieSchilddruese(AustauschPsqlSonographieSchilddruese austauschPsql, ref sono_sdDTO datensatz, ref String message)
        {
            // datensatz and message are passed by reference and handed straight through. Whatever
            // the access layer writes into them, such as generated keys or an error text, goes
            // back to the WCF client as ref parameters. Replacing ref with a local copy would hide
            // those changes from the caller.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<
                sono_sdDBO, DatenbankTabelleSonographieSchilddruese, sono_sdDTO,
                sono_sd, DatenumwandlungServerSonographieSchilddruese>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lösche einen Datensatz in einem Tabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank gelöscht werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreichem löschen des Datensatzes oder False bei einem Fehler.</returns>
        public bool LoescheSonographieSchilddruese(AustauschPsqlSonographieSchilddruese austauschPsql, ref sono_sdDTO datensatz, ref String message)
        {
            // The record to delete is identified only by the content of datensatz. The Parameter
            // fields of the exchange object take no part in this call, so a client that sets only
            // the filter keys does not choose the row this way.
            return zugriffTabellenPatientendaten.LoescheDatensatz<
                sono_sdDBO, DatenbankTabelleSonographieSchilddruese, sono_sdDTO,
                sono_sd, DatenumwandlungServerSonographieSchilddruese>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lege einen neuen Datensatz in einer Datenbank-Tabelle an.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank angelegt werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>Die Zeilen-ID des neu angelegten Datensatz oder 0 bei einem Fehler.</returns>
        public int LegeDatensatzAnSonographieSchilddruese(AustauschPsqlSonographieSchilddruese austauschPsql, ref sono_sdDTO datensatz, ref String message)
        {
            // The integer result is passed through unchanged. Per the method comment, it is the
            // new row ID, or 0 on failure, so callers should test for 0 rather than rely on an
            // exception. datensatz is passed by reference, so the client sees any values the
            // access layer sets on it.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<
                sono_sdDBO, DatenbankTabelleSonographieSchilddruese, sono_sdDTO,
                sono_sd, DatenumwandlungServerSonographieSchilddruese>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole die Informationen für einen Datensatz in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsqlFilter">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen des Datensatzes der in der Datenbank gesucht wurde.</returns>
        public diabetikDTO HoleStamm(AustauschPsqlStamm austauschPsqlFilter)
        {
            // Patient master data is keyed by pat_nr alone, which is read from Parameter1. The
            // second argument is null, just as in the other single-record loads of this class. If
            // no row matches, the return value is whatever the access layer yields for a missing
            // record.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                diabetikDBO, DatenbankTabelleStamm, diabetikDTO,
                diabetik, DatenumwandlungServerStamm>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    x => x.pat_nr == austauschPsqlFilter.Parameter1);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole alle Informationen für alle Datensätze in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen der Datensätze die in der Datenbank gesucht wurden.</returns>
        public IList<diabetikDTO> HoleListeStamm(AustauschPsqlStamm austauschPsql)
        {
            // This loads every patient master record without a filter. Its cost grows with the
            // table size, because nothing here limits the result.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<
                diabetikDBO, DatenbankTabelleStamm, diabetikDTO,
                diabetik, DatenumwandlungServerStamm>(
                    austauschPsql.InformationenDatenbank);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Aktualisiere die Werte von einem Datensatz in einer Datenbank-Tabelle.
        /// Wenn der Datensatz noch nicht vorhanden ist, wird der Datensatz neu angelegt.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank aktualisiert werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreicher Aktualisierung (oder Neuanlage) des Datensatzes oder False bei einem Fehler.</returns>
        public bool AktualisiereStamm(AustauschPsqlStamm austauschPsql, ref diabetikDTO datensatz, ref String message)
        {
            // This is the same pass-through as the other update methods, with only the type
            // arguments set for the master-data table. The ref parameters carry the changes made
            // by the access layer back to the client.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<
                diabetikDBO, DatenbankTabelleStamm, diabetikDTO,
                diabetik, DatenumwandlungServerStamm>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lösche einen Datensatz in einem Tabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank gelöscht werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreichem löschen des Datensatzes oder False bei einem Fehler.</returns>
        public bool LoescheStamm(AustauschPsqlStamm austauschPsql, ref diabetikDTO datensatz, ref String message)
        {
            // The deletion is decided by the access layer from datensatz alone. The bool result
            // and message are returned as they come.
            return zugriffTabellenPatientendaten.LoescheDatensatz<
                diabetikDBO, DatenbankTabelleStamm, diabetikDTO,
                diabetik, DatenumwandlungServerStamm>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lege einen neuen Datensatz in einer Datenbank-Tabelle an.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank angelegt werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>Die Zeilen-ID des neu angelegten Datensatz oder 0 bei einem Fehler.</returns>
        public int LegeDatensatzAnStamm(AustauschPsqlStamm austauschPsql, ref diabetikDTO datensatz, ref String message)
        {
            // This creates a master-data record. The returned row ID is 0 when the insert fails,
            // and message then carries the reason given by the access layer.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<
                diabetikDBO, DatenbankTabelleStamm, diabetikDTO,
                diabetik, DatenumwandlungServerStamm>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole die Informationen für einen Datensatz in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsqlFilter">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen des Datensatzes der in der Datenbank gesucht wurde.</returns>
        public stat3DTO HoleStationaereTage(AustauschPsqlStationaereTage austauschPsqlFilter)
        {
            // Inpatient days use a three-part key: Parameter1 is matched to auf_dat, Parameter2 to
            // pat_nr and Parameter3 to tag. All three must be set. A default value in any of them
            // still takes part in the comparison, so it narrows the match instead of widening it.
            // This is the only filter in this class with three keys.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                stat3DBO, DatenbankTabelleStationaereTage, stat3DTO,
                stat3, DatenumwandlungServerStationaereTage>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2 && x.tag == austauschPsqlFilter.Parameter3);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole alle Informationen für alle Datensätze in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen der Datensätze die in der Datenbank gesucht wurden.</returns>
        public IList<stat3DTO> HoleListeStationaereTage(AustauschPsqlStationaereTage austauschPsql)
        {
            // This loads all rows of the inpatient-days table. auf_dat, pat_nr and tag from the
            // exchange object are not applied as filters.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<
                stat3DBO, DatenbankTabelleStationaereTage, stat3DTO,
                stat3, DatenumwandlungServerStationaereTage>(
                    austauschPsql.InformationenDatenbank);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Aktualisiere die Werte von einem Datensatz in einer Datenbank-Tabelle.
        /// Wenn der Datensatz noch nicht vorhanden ist, wird der Datensatz neu angelegt.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank aktualisiert werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreicher Aktualisierung (oder Neuanlage) des Datensatzes oder False bei einem Fehler.</returns>
        public bool AktualisiereStationaereTage(AustauschPsqlStationaereTage austauschPsql, ref stat3DTO datensatz, ref String message)
        {
            // The update is passed through with ref semantics. Per the method comment, a record
            // that does not exist yet is created instead of updated.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<
                stat3DBO, DatenbankTabelleStationaereTage, stat3DTO,
                stat3, DatenumwandlungServerStationaereTage>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lösche einen Datensatz in einem Tabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank gelöscht werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreichem löschen des Datensatzes oder False bei einem Fehler.</returns>
        public bool LoescheStationaereTage(AustauschPsqlStationaereTage austauschPsql, ref stat3DTO datensatz, ref String message)
        {
            // This deletes one inpatient-day record as identified by datensatz. The success flag
            // and message come unchanged from the access layer.
            return zugriffTabellenPatientendaten.LoescheDatensatz<
                stat3DBO, DatenbankTabelleStationaereTage, stat3DTO,
                stat3, DatenumwandlungServerStationaereTage>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lege einen neuen Datensatz in einer Datenbank-Tabelle an.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank angelegt werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>Die Zeilen-ID des neu angelegten Datensatz oder 0 bei einem Fehler.</returns>
        public int LegeDatensatzAnStationaereTage(AustauschPsqlStationaereTage austauschPsql, ref stat3DTO datensatz, ref String message)
        {
            // This creates an inpatient-day record. A return value of 0 signals failure, and any
            // other value is the row ID of the new record.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<
                stat3DBO, DatenbankTabelleStationaereTage, stat3DTO,
                stat3, DatenumwandlungServerStationaereTage>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole die Informationen für einen Datensatz in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsqlFilter">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen des Datensatzes der in der Datenbank gesucht wurde.</returns>
        public strukturDTO HoleStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsqlFilter)
        {
            // Structural quality data is keyed by str_id alone, which is read from Parameter1. The
            // second argument is null, just as in every single-record load of this class.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                strukturDBO, DatenbankTabelleStrukturqualitaet, strukturDTO,
                struktur, DatenumwandlungServerStrukturqualitaet>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    x => x.str_id == austauschPsqlFilter.Parameter1);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole alle Informationen für alle Datensätze in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen der Datensätze die in der Datenbank gesucht wurden.</returns>
        public IList<strukturDTO> HoleListeStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsql)
        {
            // This loads all structural quality records, with no filter on str_id.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<
                strukturDBO, DatenbankTabelleStrukturqualitaet, strukturDTO,
                struktur, DatenumwandlungServerStrukturqualitaet>(
                    austauschPsql.InformationenDatenbank);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Aktualisiere die Werte von einem Datensatz in einer Datenbank-Tabelle.
        /// Wenn der Datensatz noch nicht vorhanden ist, wird der Datensatz neu angelegt.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank aktualisiert werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreicher Aktualisierung (oder Neuanlage) des Datensatzes oder False bei einem Fehler.</returns>
        public bool AktualisiereStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsql, ref strukturDTO datensatz, ref String message)
        {
            // The update is passed through. datensatz and message are ref parameters, so the
            // client receives the values the access layer leaves in them.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<
                strukturDBO, DatenbankTabelleStrukturqualitaet, strukturDTO,
                struktur, DatenumwandlungServerStrukturqualitaet>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lösche einen Datensatz in einem Tabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank gelöscht werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreichem löschen des Datensatzes oder False bei einem Fehler.</returns>
        public bool LoescheStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsql, ref strukturDTO datensatz, ref String message)
        {
            // This deletes one structural quality record. The result and message are not altered
            // here.
            return zugriffTabellenPatientendaten.LoescheDatensatz<
                strukturDBO, DatenbankTabelleStrukturqualitaet, strukturDTO,
                struktur, DatenumwandlungServerStrukturqualitaet>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lege einen neuen Datensatz in einer Datenbank-Tabelle an.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank angelegt werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>Die Zeilen-ID des neu angelegten Datensatz oder 0 bei einem Fehler.</returns>
        public int LegeDatensatzAnStrukturqualitaet(AustauschPsqlStrukturqualitaet austauschPsql, ref strukturDTO datensatz, ref String message)
        {
            // This creates a structural quality record. Check the result for 0 to detect failure,
            // and read message for details.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<
                strukturDBO, DatenbankTabelleStrukturqualitaet, strukturDTO,
                struktur, DatenumwandlungServerStrukturqualitaet>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole die Informationen für einen Datensatz in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsqlFilter">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen des Datensatzes der in der Datenbank gesucht wurde.</returns>
        public transfer_empfaengerDTO HoleTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsqlFilter)
        {
            // Transfer recipients are keyed by eid, which is read from Parameter1. Unlike the
            // patient tables, this filter uses no patient number or date.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                transfer_empfaengerDBO, DatenbankTabelleTransferEmpfaenger, transfer_empfaengerDTO,
                transfer_empfaenger, DatenumwandlungServerTransferEmpfaenger>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    x => x.eid == austauschPsqlFilter.Parameter1);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Hole alle Informationen für alle Datensätze in der Datenbanktabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <returns>Die Informationen der Datensätze die in der Datenbank gesucht wurden.</returns>
        public IList<transfer_empfaengerDTO> HoleListeTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsql)
        {
            // This loads every transfer recipient, with no filter on eid.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<
                transfer_empfaengerDBO, DatenbankTabelleTransferEmpfaenger, transfer_empfaengerDTO,
                transfer_empfaenger, DatenumwandlungServerTransferEmpfaenger>(
                    austauschPsql.InformationenDatenbank);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Aktualisiere die Werte von einem Datensatz in einer Datenbank-Tabelle.
        /// Wenn der Datensatz noch nicht vorhanden ist, wird der Datensatz neu angelegt.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank aktualisiert werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreicher Aktualisierung (oder Neuanlage) des Datensatzes oder False bei einem Fehler.</returns>
        public bool AktualisiereTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsql, ref transfer_empfaengerDTO datensatz, ref String message)
        {
            // The update is passed through for transfer recipients, with the same ref behaviour
            // and bool result as the other tables.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<
                transfer_empfaengerDBO, DatenbankTabelleTransferEmpfaenger, transfer_empfaengerDTO,
                transfer_empfaenger, DatenumwandlungServerTransferEmpfaenger>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// Lösche einen Datensatz in einem Tabelle.
        /// </summary>
        /// <param name="austauschPsql">Enthält die notwendigen Informationen für die Datenbank-Abfrage.</param>
        /// <param name="datensatz">Die Informationen des Datensatzes der in der Datenbank gelöscht werden soll.</param>
        /// <param name="message">Die Information oder Fehlermeldung der Methode .</param>
        /// <returns>True bei erfolgreichem löschen des Datensatzes oder False bei einem Fehler.</returns>
        public bool LoescheTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsql, ref transfer_empfaengerDTO datensatz, ref String message)
        {
            // This deletes one transfer recipient as identified by datensatz. The bool result and
            // message are returned unchanged.
            return zugriffTabellenPatientendaten.LoescheDatensatz<
                transfer_empfaengerDBO, DatenbankTabelleTransferEmpfaenger, transfer_empfaengerDTO,
                transfer_empfaenger, DatenumwandlungServerTransferEmpfaenger>(
                    austauschPsql.InformationenDatenbank,
                    ref datensatz,
                    ref message);
        }

        #endregion Methoden für die Kommunikation

    }
}
