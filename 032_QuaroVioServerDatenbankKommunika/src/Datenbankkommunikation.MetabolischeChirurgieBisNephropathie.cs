/*
 * Routes create, read, update and delete requests for several patient-data tables to generic
 * routines on the zugriffTabellenPatientendaten object that the class holds. Each method takes an
 * exchange object and hands its InformationenDatenbank on unchanged. Each method also names five
 * types per table, always in the order DBO type, DatenbankTabelle type, DTO type, entity type
 * under QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten, and DatenumwandlungServer type.
 * Single-record reads build a predicate that matches auf_dat and pat_nr against Parameter1 and
 * Parameter2 of the exchange object, while list reads pass no predicate. Update, delete and create
 * pass the DTO and a message string by reference, so whatever the generic routine writes into them
 * reaches the caller.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Datenbank.Verwaltung;
using QuaroVio.Allgemein.Hilfsmittel;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Erfassungsnachweis;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Erfassungsnachweis;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Erfassungsnachweis;
using QuaroVio.Server.Daten.Kommunikation.Hilfsmittel;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Konfiguration.Erfassungsnachweis;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Konfiguration.Erfassungsnachweis;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Konfiguration.Erfassungsnachweis;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Konfiguration.Patientendatenucko;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Konfiguration.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Konfiguration.Patientendatenucko;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Konfiguration.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Konfiguration.Patientendatenucko;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Konfiguration.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Daten.Kommunikation.Datenumwandlung.Tabellen.Patientendatenucko;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Konsildaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendatenucko;

using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendatenucko;
using QuaroVio.Server.Datenbank.Daten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Konsildaten;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Log.ClientDaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Log.ClientDaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Log.ClientDaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Log.ClientDaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Log.AuswertungUCKO;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Log.AuswertungUCKO;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Log.AuswertungUCKO;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Log.AuswertungUCKO;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Log.AuswertungUCKO;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.vwTabellen;
using System.Data.SqlClient;
using QuaroVio.Allgemein.ADO_NET;
using System.ServiceModel;
using QuaroVio.Daten.Allgemein.JalsaraDatenAltersklassenAuswertung;
using QuaroVio.Daten.Allgemein.JalsaraDatenNamensliste;
using QuaroVio.Server.Allgemein.ProtokolAbfragenMitRegister;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendatenucko.vw;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.vwTabellen;
using QuaroVio.Server.Daten.Kommunikation.Datenumwandlung.JalsaraDatenAuswertungAltersklassen;
using QuaroVio.Daten.Allgemein.JalsaraDatenAuswertungLangzeitverlauf;

using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendatenucko;

using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.vwTabellenSonstige;
using QuaroVio.Daten.Datenbank.Datenaustausch.vwTabellenSonstige;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.vwTabellen.Konfiguration.Patientendatenucko;
using QuaroVio.Daten.Datenbank.Datentransfer.vwTabellen.Konfiguration.Patientendatenucko;
using QuaroVio.Server.Datenbank.Allgemein.Importieren;

using QuaroVio.Daten.Allgemein.JalsaraDatenAuswertungKithnaktuell;
using QuaroVio.Daten.Allgemein.JalsaraDatenAuswertungKithn;
using QuaroVio.Server.Datenbank.Kommunikation.Clientkommunikation;
using QuaroVio.Daten.Allgemein.JalsaraDatenAuswertungKithnvIoZ;
using QuaroVio.Daten.Allgemein.DatenAuswertungModelle;
using QuaroVio.Daten.Allgemein.JalsaraDatenAuswertungVerlaufKidsvive;
using QuaroVio.Allgemein.UnitOfWork.SQLServer;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik;
using QuaroVio.Daten.Datenbank.Datentransfer.vwTabellenSonstige.Patientendatenucko;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.vwTabellenSonstige.Patientendatenucko;
using QuaroVio.Daten.Datenbank.Datentransfer.vwTabellen.Log.Client;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.vwTabellen.Log.Client;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Log.Client;
using QuaroVio.Daten.Datenbank.Datenaustausch.vwTabellenSonstige.Patientendatenucko;
using QuaroVio.Server.Datenbank.Allgemein.Umbuchen.UmbuchenDatenequivalenz;
using QuaroVio.Server.Datenbank.Allgemein.Umbuchen.LoeschenAlt;

using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Konfiguration.Klinik;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Konfiguration.Klinik;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Konfiguration.Klinik;




namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {


        /// <summary>
        /// Deletes a medikat record by handing the DTO to LoescheDatensatz. The Boolean comes
        /// straight from that call, and because datensatz and message are ref, any replacement
        /// object or text set by the callee is what the caller holds afterwards.
        /// </summary>
        public Boolean LoescheMedikation(AustauschPsqlMedikation austauschPsql, ref medikatDTO datensatz, ref string message)
        {
            // The generic parameters are positional, so the type arguments must stay in the order
            // DBO, table, DTO, entity, converter; swapping two of them would give a type the wrong
            // role.
            return (zugriffTabellenPatientendaten.LoescheDatensatz<
                medikatDBO,
                DatenbankTabelleMedikation,
                medikatDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.medikat,
                DatenumwandlungServerMedikation>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Creates a medikat record through LegeDatensatzAn. Unlike delete and update, it returns
        /// an int taken unchanged from the generic routine, and any changes that routine makes to
        /// datensatz or message travel back through the ref arguments.
        /// </summary>
        public int LegeDatensatzAnMedikation(AustauschPsqlMedikation austauschPsql, ref medikatDTO datensatz, ref string message)
        {
            // Uses the same five type arguments as LoescheMedikation, so both methods address the
            // same table and converter; a change to one list should be mirrored in the other.
            return (zugriffTabellenPatientendaten.LegeDatensatzAn<
                medikatDBO,
                DatenbankTabelleMedikation,
                medikatDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.medikat,
                DatenumwandlungServerMedikation>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }


        /// <summary>
        /// Loads one bariatr record selected by auf_dat and pat_nr and returns it as bariatrDTO, as
        /// produced by LadeDatensatzDatenbank.
        /// </summary>
        public bariatrDTO HoleMetabolischeChirurgie(AustauschPsqlMetabolischeChirurgie austauschPsqlFilter)
        {
            // Both fields must match. With Parameter1 = D and Parameter2 = 7, a row with auf_dat D
            // and pat_nr 7 passes, but a row with pat_nr 7 and another auf_dat fails, and && skips
            // the pat_nr check once auf_dat differs. The lambda captures austauschPsqlFilter, so
            // the two parameters are read each time the predicate runs, not when it is built.
            Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr, bool> erhalteFilter =
                x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                 x.pat_nr == austauschPsqlFilter.Parameter2;

            // The null second argument and the predicate in third place keep fixed positions. What
            // comes back when no row matches is decided inside LadeDatensatzDatenbank, not here.
            return (zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                bariatrDBO,
                DatenbankTabelleMetabolischeChirurgie,
                bariatrDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr,
                DatenumwandlungServerMetabolischeChirurgie>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    erhalteFilter));
        }

        /// <summary>
        /// Returns the bariatr list with no filter of its own. Only InformationenDatenbank is
        /// passed, so this method does not read Parameter1 or Parameter2 of the exchange object.
        /// </summary>
        public IList<bariatrDTO> HoleListeMetabolischeChirurgie(AustauschPsqlMetabolischeChirurgie austauschPsql)
        {
            return (zugriffTabellenPatientendaten.LadeListeDatensaetze<
                bariatrDBO,
                DatenbankTabelleMetabolischeChirurgie,
                bariatrDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr,
                DatenumwandlungServerMetabolischeChirurgie>(
                austauschPsql.InformationenDatenbank));
        }

        /// <summary>
        /// Updates a bariatr record. The Boolean result and any changes written into datensatz or
        /// message come from AktualisiereDatensatz without further handling here.
        /// </summary>
        public Boolean AktualisiereMetabolischeChirurgie(AustauschPsqlMetabolischeChirurgie austauschPsql, ref bariatrDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.AktualisiereDatensatz<
                bariatrDBO,
                DatenbankTabelleMetabolischeChirurgie,
                bariatrDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr,
                DatenumwandlungServerMetabolischeChirurgie>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Deletes a bariatr record. It uses the same type arguments as the update, so both
        /// operations work on one table and one converter.
        /// </summary>
        public Boolean LoescheMetabolischeChirurgie(AustauschPsqlMetabolischeChirurgie austauschPsql, ref bariatrDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LoescheDatensatz<
                bariatrDBO,
                DatenbankTabelleMetabolischeChirurgie,
                bariatrDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr,
                DatenumwandlungServerMetabolischeChirurgie>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Creates a bariatr record. The int result is the unmodified return value of
        /// LegeDatensatzAn.
        /// </summary>
        public int LegeDatensatzAnMetabolischeChirurgie(AustauschPsqlMetabolischeChirurgie austauschPsql, ref bariatrDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LegeDatensatzAn<
                bariatrDBO,
                DatenbankTabelleMetabolischeChirurgie,
                bariatrDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.bariatr,
                DatenumwandlungServerMetabolischeChirurgie>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }


        /// <summary>
        /// Loads one minimalins record by the same pattern as HoleMetabolischeChirurgie, with the
        /// minimalins types used throughout.
        /// </summary>
        public minimalinsDTO HoleMinimaldokumentation(AustauschPsqlMinimaldokumentation austauschPsqlFilter)
        {
            // The predicate is typed on the minimalins entity, so it is written against that
            // entity's auf_dat and pat_nr members. A record is chosen only when both equal
            // Parameter1 and Parameter2 respectively.
            Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins, bool> erhalteFilter =
                x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                 x.pat_nr == austauschPsqlFilter.Parameter2;

            // Keep the entity type argument the same minimalins type the predicate above is
            // declared on when copying this block for another table.
            return (zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                minimalinsDBO,
                DatenbankTabelleMinimaldokumentation,
                minimalinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins,
                DatenumwandlungServerMinimaldokumentation>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    erhalteFilter));
        }

        /// <summary>
        /// Lists minimalins records. No predicate is built here, so the list is whatever
        /// LadeListeDatensaetze returns for the given InformationenDatenbank.
        /// </summary>
        public IList<minimalinsDTO> HoleListeMinimaldokumentation(AustauschPsqlMinimaldokumentation austauschPsql)
        {
            return (zugriffTabellenPatientendaten.LadeListeDatensaetze<
                minimalinsDBO,
                DatenbankTabelleMinimaldokumentation,
                minimalinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins,
                DatenumwandlungServerMinimaldokumentation>(
                austauschPsql.InformationenDatenbank));
        }

        /// <summary>
        /// Updates a minimalins record. datensatz is passed by reference, so the caller's variable
        /// may hold a different object after the call.
        /// </summary>
        public Boolean AktualisiereMinimaldokumentation(AustauschPsqlMinimaldokumentation austauschPsql, ref minimalinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.AktualisiereDatensatz<
                minimalinsDBO,
                DatenbankTabelleMinimaldokumentation,
                minimalinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins,
                DatenumwandlungServerMinimaldokumentation>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Deletes a minimalins record and returns the Boolean from LoescheDatensatz without
        /// looking at message itself.
        /// </summary>
        public Boolean LoescheMinimaldokumentation(AustauschPsqlMinimaldokumentation austauschPsql, ref minimalinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LoescheDatensatz<
                minimalinsDBO,
                DatenbankTabelleMinimaldokumentation,
                minimalinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins,
                DatenumwandlungServerMinimaldokumentation>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Creates a minimalins record. The int result and both ref arguments are whatever
        /// LegeDatensatzAn leaves in them.
        /// </summary>
        public int LegeDatensatzAnMinimaldokumentation(AustauschPsqlMinimaldokumentation austauschPsql, ref minimalinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LegeDatensatzAn<
                minimalinsDBO,
                DatenbankTabelleMinimaldokumentation,
                minimalinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.minimalins,
                DatenumwandlungServerMinimaldokumentation>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }


        /// <summary>
        /// Loads one mischins record identified by auf_dat and pat_nr.
        /// </summary>
        public mischinsDTO HoleMischinsulin(AustauschPsqlMischinsulin austauschPsqlFilter)
        {
            // Parameter1 is always compared with auf_dat and Parameter2 with pat_nr, so callers
            // must fill the exchange object in that order for a record to be found.
            Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins, bool> erhalteFilter =
                x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                 x.pat_nr == austauschPsqlFilter.Parameter2;

            // Same call shape as the other single-record reads: InformationenDatenbank first, null
            // second, the predicate third.
            return (zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                mischinsDBO,
                DatenbankTabelleMischinsulin,
                mischinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins,
                DatenumwandlungServerMischinsulin>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    erhalteFilter));
        }

        /// <summary>
        /// Lists mischins records through LadeListeDatensaetze, passing only
        /// InformationenDatenbank.
        /// </summary>
        public IList<mischinsDTO> HoleListeMischinsulin(AustauschPsqlMischinsulin austauschPsql)
        {
            return (zugriffTabellenPatientendaten.LadeListeDatensaetze<
                mischinsDBO,
                DatenbankTabelleMischinsulin,
                mischinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins,
                DatenumwandlungServerMischinsulin>(
                austauschPsql.InformationenDatenbank));
        }

        /// <summary>
        /// Updates a mischins record. The result and the ref arguments pass straight through from
        /// AktualisiereDatensatz.
        /// </summary>
        public Boolean AktualisiereMischinsulin(AustauschPsqlMischinsulin austauschPsql, ref mischinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.AktualisiereDatensatz<
                mischinsDBO,
                DatenbankTabelleMischinsulin,
                mischinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins,
                DatenumwandlungServerMischinsulin>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Deletes a mischins record with the same type arguments as the update and create methods
        /// for this table.
        /// </summary>
        public Boolean LoescheMischinsulin(AustauschPsqlMischinsulin austauschPsql, ref mischinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LoescheDatensatz<
                mischinsDBO,
                DatenbankTabelleMischinsulin,
                mischinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins,
                DatenumwandlungServerMischinsulin>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Creates a mischins record and returns the int from LegeDatensatzAn unchanged.
        /// </summary>
        public int LegeDatensatzAnMischinsulin(AustauschPsqlMischinsulin austauschPsql, ref mischinsDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LegeDatensatzAn<
                mischinsDBO,
                DatenbankTabelleMischinsulin,
                mischinsDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mischins,
                DatenumwandlungServerMischinsulin>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }


        /// <summary>
        /// Loads one mukovis record selected by auf_dat and pat_nr.
        /// </summary>
        public mukovisDTO HoleMukoviszidose(AustauschPsqlMukoviszidose austauschPsqlFilter)
        {
            // The filter is the same two-field equality used for the other tables, now typed on
            // the mukovis entity. A row matching only one of the two fields is not selected.
            Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis, bool> erhalteFilter =
                x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                 x.pat_nr == austauschPsqlFilter.Parameter2;

            // The DatenumwandlungServerMukoviszidose type argument pairs with mukovisDTO and
            // mukovis here; all five mukovis methods use the same set.
            return (zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                mukovisDBO,
                DatenbankTabelleMukoviszidose,
                mukovisDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis,
                DatenumwandlungServerMukoviszidose>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    erhalteFilter));
        }

        /// <summary>
        /// Lists mukovis records. The exchange object's Parameter1 and Parameter2 play no part
        /// here.
        /// </summary>
        public IList<mukovisDTO> HoleListeMukoviszidose(AustauschPsqlMukoviszidose austauschPsql)
        {
            return (zugriffTabellenPatientendaten.LadeListeDatensaetze<
                mukovisDBO,
                DatenbankTabelleMukoviszidose,
                mukovisDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis,
                DatenumwandlungServerMukoviszidose>(
                austauschPsql.InformationenDatenbank));
        }

        /// <summary>
        /// Updates a mukovis record. Because datensatz and message are ref, the caller sees any
        /// values AktualisiereDatensatz assigns to them.
        /// </summary>
        public Boolean AktualisiereMukoviszidose(AustauschPsqlMukoviszidose austauschPsql, ref mukovisDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.AktualisiereDatensatz<
                mukovisDBO,
                DatenbankTabelleMukoviszidose,
                mukovisDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis,
                DatenumwandlungServerMukoviszidose>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Deletes a mukovis record and returns LoescheDatensatz's Boolean as is.
        /// </summary>
        public Boolean LoescheMukoviszidose(AustauschPsqlMukoviszidose austauschPsql, ref mukovisDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LoescheDatensatz<
                mukovisDBO,
                DatenbankTabelleMukoviszidose,
                mukovisDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis,
                DatenumwandlungServerMukoviszidose>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }

        /// <summary>
        /// Creates a mukovis record. The int return value comes directly from LegeDatensatzAn.
        /// </summary>
        public int LegeDatensatzAnMukoviszidose(AustauschPsqlMukoviszidose austauschPsql, ref mukovisDTO datensatz, ref string message)
        {
            return (zugriffTabellenPatientendaten.LegeDatensatzAn<
                mukovisDBO,
                DatenbankTabelleMukoviszidose,
                mukovisDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.mukovis,
                DatenumwandlungServerMukoviszidose>(
                austauschPsql.InformationenDatenbank,
                ref datensatz, ref message));
        }


        /// <summary>
        /// Loads one ualbumin record. For this table only the single-record and list reads appear
        /// here.
        /// </summary>
        public ualbuminDTO HoleNephropathie(AustauschPsqlNephropathie austauschPsqlFilter)
        {
            // A ualbumin row passes only when auf_dat equals Parameter1 and pat_nr equals
            // Parameter2. With && the second comparison is evaluated only after the first
            // succeeds.
            Func<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.ualbumin, bool> erhalteFilter =
                x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                 x.pat_nr == austauschPsqlFilter.Parameter2;

            // The ualbumin types, the converter and the null second argument follow the same
            // positional layout as the other single-record reads.
            return (zugriffTabellenPatientendaten.LadeDatensatzDatenbank<
                ualbuminDBO,
                DatenbankTabelleNephropathie,
                ualbuminDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.ualbumin,
                DatenumwandlungServerNephropathie>(
                    austauschPsqlFilter.InformationenDatenbank,
                    null,
                    erhalteFilter));
        }

        /// <summary>
        /// Lists ualbumin records via LadeListeDatensaetze with no predicate, passing only
        /// InformationenDatenbank.
        /// </summary>
        public IList<ualbuminDTO> HoleListeNephropathie(AustauschPsqlNephropathie austauschPsql)
        {
            return (zugriffTabellenPatientendaten.LadeListeDatensaetze<
                ualbuminDBO,
                DatenbankTabelleNephropathie,
                ualbuminDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.ualbumin,
                DatenumwandlungServerNephropathie>(
                austauschPsql.InformationenDatenbank));
        }
    }
}
