/*
 * Provides create, read, update and delete operations for the HbA1c normal-range, import-settings,
 * import field-identifier, licence-agreement and serial-letter-template tables, plus a
 * single-record read for text blocks. Each method is a thin wrapper over a generic method of
 * zugriffTabellenSystem. Every call fixes five type arguments in the same order: the DBO type, the
 * DatenbankTabelle class, the DTO returned to the caller, the server row type, and the
 * Datenumwandlung class that converts between row and DTO. Only InformationenDatenbank of the
 * exchange object reaches the data layer; the single-record reads also pass a key filter built
 * from Parameter1. None of these methods keeps state between calls, so they can be called in any
 * order.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        /// <summary>
        /// Returns one HbA1c normal-range DTO chosen by comparing each row's hba1c_id with
        /// Parameter1. LadeDatensatzDatenbank decides which record, if any, comes back when no row
        /// or several rows match.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.sdshba1cDTO HoleHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsqlFilter)
        {
            // The lambda captures austauschPsqlFilter itself rather than a copy of Parameter1, so
            // the value is read each time the filter runs. For example, with Parameter1 equal to
            // 5, only rows whose hba1c_id equals 5 pass.
            Func<sdshba1c, bool> filter = x => x.hba1c_id == austauschPsqlFilter.Parameter1;

            // Passes null as the second argument and the key filter as the third. The five type
            // arguments here are the same set used by every HbA1c wrapper below; changing one in
            // only some of the wrappers would make these operations convert rows through different
            // types.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <sdshba1cDBO,
                DatenbankTabelleHbA1cNormalbereich,
                sdshba1cDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.sdshba1c,
                DatenumwandlungServerHbA1cNormalbereich
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Loads the HbA1c normal-range rows as DTOs. No filter is built here, so unlike
        /// HoleHbA1cNormalbereich this method never reads Parameter1; the list is whatever
        /// LadeListeDatensaetze returns for the connection information.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.sdshba1cDTO> HoleListeHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsql)
        {
            var erg = zugriffTabellenSystem.LadeListeDatensaetze
                <sdshba1cDBO,
                DatenbankTabelleHbA1cNormalbereich,
                sdshba1cDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.sdshba1c,
                DatenumwandlungServerHbA1cNormalbereich
                >(austauschPsql.InformationenDatenbank);

            return erg;
        }

        /// <summary>
        /// Writes the changed HbA1c DTO back through AktualisiereDatensatz and returns its bool
        /// unchanged. Because datensatz and message are passed by reference, the caller sees any
        /// replacement record or text that the data layer assigns.
        /// </summary>
        public bool AktualisiereHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsql, ref sdshba1cDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.AktualisiereDatensatz
                <sdshba1cDBO,
                DatenbankTabelleHbA1cNormalbereich,
                sdshba1cDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.sdshba1c,
                DatenumwandlungServerHbA1cNormalbereich
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Deletes the given HbA1c record. The bool result and the message come directly from
        /// LoescheDatensatz, with no checks or translation added in this method.
        /// </summary>
        public bool LoescheHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsql, ref sdshba1cDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LoescheDatensatz
                <sdshba1cDBO,
                DatenbankTabelleHbA1cNormalbereich,
                sdshba1cDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.sdshba1c,
                DatenumwandlungServerHbA1cNormalbereich
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Creates a new HbA1c record. Unlike update and delete, this returns the int produced by
        /// LegeDatensatzAn without changing it. The DTO is passed by reference so that values the
        /// data layer sets during insertion can flow back to the caller.
        /// </summary>
        public int LegeDatensatzAnHbA1cNormalbereich(AustauschPsqlHbA1cNormalbereich austauschPsql, ref sdshba1cDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LegeDatensatzAn
                <sdshba1cDBO,
                DatenbankTabelleHbA1cNormalbereich,
                sdshba1cDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.sdshba1c,
                DatenumwandlungServerHbA1cNormalbereich
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }


        /// <summary>
        /// Returns one import-settings DTO whose art column equals Parameter1. It follows the same
        /// single-read pattern as the HbA1c method: a null second argument and a captured key
        /// filter.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_einstellDTO HoleImportEinstellungen(AustauschPsqlImportEinstellungen austauschPsqlFilter)
        {
            // The key column for import settings is art. Since the lambda reads Parameter1 when it
            // runs, changing the exchange object before the data layer evaluates the filter
            // changes which row is selected.
            Func<import_einstell, bool> filter = x => x.art == austauschPsqlFilter.Parameter1;

            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <import_einstellDBO,
                DatenbankTabelleImportEinstellungen,
                import_einstellDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.import_einstell,
                DatenumwandlungServerImportEinstellungen
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Returns the import-settings DTOs that LadeListeDatensaetze yields for the given
        /// connection information. Parameter1 is not used by the list read.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.import_einstellDTO> HoleListeImportEinstellungen(AustauschPsqlImportEinstellungen austauschPsql)
        {
            var erg = zugriffTabellenSystem.LadeListeDatensaetze
                <import_einstellDBO,
                DatenbankTabelleImportEinstellungen,
                import_einstellDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.import_einstell,
                DatenumwandlungServerImportEinstellungen
                >(austauschPsql.InformationenDatenbank);

            return erg;
        }

        /// <summary>
        /// Updates an import-settings record. The record and message travel by reference, and the
        /// bool from AktualisiereDatensatz is returned without change.
        /// </summary>
        public bool AktualisiereImportEinstellungen(AustauschPsqlImportEinstellungen austauschPsql, ref import_einstellDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.AktualisiereDatensatz
                <import_einstellDBO,
                DatenbankTabelleImportEinstellungen,
                import_einstellDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.import_einstell,
                DatenumwandlungServerImportEinstellungen
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Deletes an import-settings record. The outcome flag and any message text come from
        /// LoescheDatensatz alone.
        /// </summary>
        public bool LoescheImportEinstellungen(AustauschPsqlImportEinstellungen austauschPsql, ref import_einstellDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LoescheDatensatz
                <import_einstellDBO,
                DatenbankTabelleImportEinstellungen,
                import_einstellDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.import_einstell,
                DatenumwandlungServerImportEinstellungen
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Creates an import-settings record and returns the int from LegeDatensatzAn. The DTO
        /// passed by reference may be replaced or filled in by the data layer.
        /// </summary>
        public int LegeDatensatzAnImportEinstellungen(AustauschPsqlImportEinstellungen austauschPsql, ref import_einstellDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LegeDatensatzAn
                <import_einstellDBO,
                DatenbankTabelleImportEinstellungen,
                import_einstellDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.import_einstell,
                DatenumwandlungServerImportEinstellungen
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }


        /// <summary>
        /// Returns one import field-identifier DTO. The server row type here is hl7ident, so the
        /// filter compares that type's dpv_ident with Parameter1.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.hl7identDTO HoleImportFeldkennung(AustauschPsqlImportFeldkennung austauschPsqlFilter)
        {
            // The comparison is against dpv_ident, not against an id column as in the HbA1c,
            // serial-letter and text-block reads. For example, if Parameter1 holds some identifier
            // value, only hl7ident rows whose dpv_ident equals it pass.
            Func<hl7ident, bool> filter = x => x.dpv_ident == austauschPsqlFilter.Parameter1;

            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <hl7identDBO,
                DatenbankTabelleImportFeldkennung,
                hl7identDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.hl7ident,
                DatenumwandlungServerImportFeldkennung
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Lists the import field-identifier DTOs for the connection information, converted through
        /// DatenumwandlungServerImportFeldkennung. No filter is applied in this method.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.hl7identDTO> HoleListeImportFeldkennung(AustauschPsqlImportFeldkennung austauschPsql)
        {
            var erg = zugriffTabellenSystem.LadeListeDatensaetze
                <hl7identDBO,
                DatenbankTabelleImportFeldkennung,
                hl7identDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.hl7ident,
                DatenumwandlungServerImportFeldkennung
                >(austauschPsql.InformationenDatenbank);

            return erg;
        }

        /// <summary>
        /// Updates an import field-identifier record. The result and any message come from
        /// AktualisiereDatensatz through the ref parameters.
        /// </summary>
        public bool AktualisiereImportFeldkennung(AustauschPsqlImportFeldkennung austauschPsql, ref hl7identDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.AktualisiereDatensatz
                <hl7identDBO,
                DatenbankTabelleImportFeldkennung,
                hl7identDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.hl7ident,
                DatenumwandlungServerImportFeldkennung
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Deletes an import field-identifier record. The bool and the message are passed straight
        /// through from LoescheDatensatz.
        /// </summary>
        public bool LoescheImportFeldkennung(AustauschPsqlImportFeldkennung austauschPsql, ref hl7identDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LoescheDatensatz
                <hl7identDBO,
                DatenbankTabelleImportFeldkennung,
                hl7identDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.hl7ident,
                DatenumwandlungServerImportFeldkennung
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Inserts an import field-identifier record and returns the int from LegeDatensatzAn.
        /// </summary>
        public int LegeDatensatzAnImportFeldkennung(AustauschPsqlImportFeldkennung austauschPsql, ref hl7identDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LegeDatensatzAn
                <hl7identDBO,
                DatenbankTabelleImportFeldkennung,
                hl7identDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.hl7ident,
                DatenumwandlungServerImportFeldkennung
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }


        /// <summary>
        /// Selects a licence agreement whose version column equals Parameter1. If several rows
        /// share that version, LadeDatensatzDatenbank decides which one is returned.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.licenceDTO HoleLizenzvertrag(AustauschPsqlLizenzvertrag austauschPsqlFilter)
        {
            // The key here is the version column. The licence rows are therefore looked up by
            // version rather than by an id.
            Func<licence, bool> filter = x => x.version == austauschPsqlFilter.Parameter1;

            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <licenceDBO,
                DatenbankTabelleLizenzvertrag,
                licenceDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.licence,
                DatenumwandlungServerLizenzvertrag
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Lists the licence-agreement DTOs for the connection information. Parameter1 plays no
        /// part in this method.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.licenceDTO> HoleListeLizenzvertrag(AustauschPsqlLizenzvertrag austauschPsql)
        {
            var erg = zugriffTabellenSystem.LadeListeDatensaetze
                <licenceDBO,
                DatenbankTabelleLizenzvertrag,
                licenceDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.licence,
                DatenumwandlungServerLizenzvertrag
                >(austauschPsql.InformationenDatenbank);

            return erg;
        }

        /// <summary>
        /// Updates a licence-agreement record through AktualisiereDatensatz. Changes the data layer
        /// makes to the record or the message reach the caller through the ref parameters.
        /// </summary>
        public bool AktualisiereLizenzvertrag(AustauschPsqlLizenzvertrag austauschPsql, ref licenceDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.AktualisiereDatensatz
                <licenceDBO,
                DatenbankTabelleLizenzvertrag,
                licenceDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.licence,
                DatenumwandlungServerLizenzvertrag
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Deletes a licence-agreement record. The success flag and any message are returned
        /// exactly as LoescheDatensatz produces them.
        /// </summary>
        public bool LoescheLizenzvertrag(AustauschPsqlLizenzvertrag austauschPsql, ref licenceDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LoescheDatensatz
                <licenceDBO,
                DatenbankTabelleLizenzvertrag,
                licenceDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.licence,
                DatenumwandlungServerLizenzvertrag
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Creates a licence-agreement record and returns the int from LegeDatensatzAn unchanged.
        /// </summary>
        public int LegeDatensatzAnLizenzvertrag(AustauschPsqlLizenzvertrag austauschPsql, ref licenceDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LegeDatensatzAn
                <licenceDBO,
                DatenbankTabelleLizenzvertrag,
                licenceDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.licence,
                DatenumwandlungServerLizenzvertrag
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }


        /// <summary>
        /// Returns one serial-letter template DTO whose sb_id equals Parameter1. It uses the same
        /// null second argument and filter-based selection as the other single reads.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.serienbriefeDTO HoleSerienbriefvorlage(AustauschPsqlSerienbriefvorlage austauschPsqlFilter)
        {
            // The key is sb_id. For example, with Parameter1 equal to 12, only the serienbriefe
            // row with sb_id 12 matches.
            Func<serienbriefe, bool> filter = x => x.sb_id == austauschPsqlFilter.Parameter1;

            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <serienbriefeDBO,
                DatenbankTabelleSerienbriefvorlage,
                serienbriefeDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.serienbriefe,
                DatenumwandlungServerSerienbriefvorlage
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Lists the serial-letter template DTOs that LadeListeDatensaetze returns for the
        /// connection information. No key is used.
        /// </summary>
        public IList<QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.serienbriefeDTO> HoleListeSerienbriefvorlage(AustauschPsqlSerienbriefvorlage austauschPsql)
        {
            var erg = zugriffTabellenSystem.LadeListeDatensaetze
                <serienbriefeDBO,
                DatenbankTabelleSerienbriefvorlage,
                serienbriefeDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.serienbriefe,
                DatenumwandlungServerSerienbriefvorlage
                >(austauschPsql.InformationenDatenbank);

            return erg;
        }

        /// <summary>
        /// Updates a serial-letter template. The record and the message are passed by reference,
        /// and the bool from AktualisiereDatensatz is returned.
        /// </summary>
        public bool AktualisiereSerienbriefvorlage(AustauschPsqlSerienbriefvorlage austauschPsql, ref serienbriefeDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.AktualisiereDatensatz
                <serienbriefeDBO,
                DatenbankTabelleSerienbriefvorlage,
                serienbriefeDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.serienbriefe,
                DatenumwandlungServerSerienbriefvorlage
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Deletes a serial-letter template and returns LoescheDatensatz's bool. Any message text
        /// is written back through the ref parameter.
        /// </summary>
        public bool LoescheSerienbriefvorlage(AustauschPsqlSerienbriefvorlage austauschPsql, ref serienbriefeDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LoescheDatensatz
                <serienbriefeDBO,
                DatenbankTabelleSerienbriefvorlage,
                serienbriefeDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.serienbriefe,
                DatenumwandlungServerSerienbriefvorlage
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }

        /// <summary>
        /// Creates a serial-letter template and returns the int from LegeDatensatzAn. The data
        /// layer can update the DTO passed by reference.
        /// </summary>
        public int LegeDatensatzAnSerienbriefvorlage(AustauschPsqlSerienbriefvorlage austauschPsql, ref serienbriefeDTO datensatz, ref String message)
        {
            var erg = zugriffTabellenSystem.LegeDatensatzAn
                <serienbriefeDBO,
                DatenbankTabelleSerienbriefvorlage,
                serienbriefeDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.serienbriefe,
                DatenumwandlungServerSerienbriefvorlage
                >(austauschPsql.InformationenDatenbank, ref datensatz, ref message);

            return erg;
        }


        /// <summary>
        /// Reads one text-block DTO using the single-read pattern. The textbau row type is filtered
        /// on tb_id against Parameter1, and conversion goes through
        /// DatenumwandlungServerTextbaustein.
        /// </summary>
        public QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System.textbauDTO HoleTextbaustein(AustauschPsqlTextbaustein austauschPsqlFilter)
        {
            // The key is tb_id. As in the other filters, Parameter1 is read when the filter
            // executes, not when the lambda is created.
            Func<textbau, bool> filter = x => x.tb_id == austauschPsqlFilter.Parameter1;

            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <textbauDBO,
                DatenbankTabelleTextbaustein,
                textbauDTO,
                QuaroVio.Server.Daten.Datenbank.Tabellen.System.textbau,
                DatenumwandlungServerTextbaustein
                >(austauschPsqlFilter.InformationenDatenbank, null, filter);
        }
    }
}
