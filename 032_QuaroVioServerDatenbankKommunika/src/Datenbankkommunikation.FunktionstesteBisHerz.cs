/*
 * Exposes create, read, list, update and delete operations for several patient-data tables as thin
 * wrappers on the shared zugriffTabellenPatientendaten helper, as one part of the
 * Datenbankkommunikation class. Each method passes the InformationenDatenbank from its exchange
 * argument, plus five type arguments in a fixed order: DBO, table class, DTO, row type and
 * conversion class. Through these the generic helper knows which table to reach and how to convert
 * between row and transfer objects. The single-record readers also build a filter on auf_dat and
 * pat_nr.
 */
using QuaroVio.Allgemein.Protokollierung;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;
using QuaroVio.Daten.Datenbank.Datenaustausch.Gesamt;
using QuaroVio.Daten.Datenbank.Datenaustausch.Objekte.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Verwaltung;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Datenbank.Verwaltung.TabellenNamen;
using QuaroVio.Server.Allgemein.Protokollierung.Fehler;
using QuaroVio.Server.Datenbank.DatenbankKonfiguration;
using QuaroVio.Server.Datenbank.DatenbankZugriff;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Gesamt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.DatenumwandlungGesamt;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungGesamtzugriffAktionen;
using QuaroVio.Server.Datenbank.Kommunikation.Zugriff.DatenbankAktionen;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        /// <summary>
        /// Inserts a freiinsDTO into the table described by DatenbankTabelleFreiesSchema. Its int
        /// result comes unchanged from the helper's LegeDatensatzAn.
        /// </summary>
        public int LegeDatensatzAnFreiesSchema(AustauschPsqlFreiesSchema austauschPsql, ref freiinsDTO datensatz, ref string message)
        {
            // The type arguments must stay in the same order used for every other table here: DBO,
            // table class, DTO, row type, converter. Swapping two of them would pair a table with
            // the wrong conversion class.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<

                freiinsDBO,
                DatenbankTabelleFreiesSchema,
                freiinsDTO,
                freiins,
                DatenumwandlungServerFreiesSchema>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads one Funktionsteste record chosen by auf_dat and pat_nr rather than by a key.
        /// </summary>
        public testeDTO HoleFunktionsteste(AustauschPsqlFunktionsteste austauschPsqlFilter)
        {
            // A row matches only when both fields are equal; because && short-circuits, pat_nr is
            // not compared once auf_dat differs. The lambda captures austauschPsqlFilter, so
            // Parameter1 and Parameter2 are read each time the filter runs, not when it is
            // created.
            Func<teste, bool> filterAktion = x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);

            // The second argument is passed as null, and filterAktion carries the whole selection.
            // Whatever the helper returns for no match is handed straight back to the caller.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<testeDBO,DatenbankTabelleFunktionsteste, testeDTO, teste, DatenumwandlungServerFunktionsteste>(austauschPsqlFilter.InformationenDatenbank, null, filterAktion);
        }

        /// <summary>
        /// Returns the Funktionsteste records reachable through InformationenDatenbank. No filter
        /// is passed, so any narrowing is left to the helper.
        /// </summary>
        public IList<testeDTO> HoleListeFunktionsteste(AustauschPsqlFunktionsteste austauschPsql)
        {
            // Uses the same type-argument set as the single-record reader, so both lists and
            // single loads go through the same converter.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<testeDBO,DatenbankTabelleFunktionsteste, testeDTO, teste, DatenumwandlungServerFunktionsteste>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Writes changes from datensatz back to the table. The DTO and message are passed by ref,
        /// so the helper can replace both, and the caller sees the new values.
        /// </summary>
        public bool AktualisiereFunktionsteste(AustauschPsqlFunktionsteste austauschPsql, ref testeDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<testeDBO,DatenbankTabelleFunktionsteste, testeDTO, teste, DatenumwandlungServerFunktionsteste>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Removes the record described by datensatz and reports success as a bool. As with the
        /// update, the message may be overwritten by the helper.
        /// </summary>
        public bool LoescheFunktionsteste(AustauschPsqlFunktionsteste austauschPsql, ref testeDTO datensatz, ref string message)
        {
             return zugriffTabellenPatientendaten.LoescheDatensatz<testeDBO,DatenbankTabelleFunktionsteste, testeDTO, teste, DatenumwandlungServerFunktionsteste>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Creates a new Funktionsteste record. Because datensatz is a ref parameter, any value the
        /// helper assigns to it reaches the caller.
        /// </summary>
        public int LegeDatensatzAnFunktionsteste(AustauschPsqlFunktionsteste austauschPsql, ref testeDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<testeDBO,DatenbankTabelleFunktionsteste, testeDTO, teste, DatenumwandlungServerFunktionsteste>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Same lookup pattern as HoleFunktionsteste, applied to fussdoku rows.
        /// </summary>
        public fussdokuDTO HoleFussdoku(AustauschPsqlFussdoku austauschPsqlFilter)
        {
            // Selects by auf_dat against Parameter1 and pat_nr against Parameter2. A row that has
            // the right pat_nr but a different auf_dat is rejected.
            Func<fussdoku, bool> filterAktion = x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<fussdokuDBO,DatenbankTabelleFussdoku, fussdokuDTO, fussdoku, DatenumwandlungServerFussdoku>(austauschPsqlFilter.InformationenDatenbank, null, filterAktion);
        }

        /// <summary>
        /// Lists fussdoku records using the DatenumwandlungServerFussdoku conversion.
        /// </summary>
        public IList<fussdokuDTO> HoleListeFussdoku(AustauschPsqlFussdoku austauschPsql)
        {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<fussdokuDBO,DatenbankTabelleFussdoku, fussdokuDTO, fussdoku, DatenumwandlungServerFussdoku>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Updates a fussdoku record through the shared helper. The bool result and any message
        /// come from that helper.
        /// </summary>
        public bool AktualisiereFussdoku(AustauschPsqlFussdoku austauschPsql, ref fussdokuDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<fussdokuDBO,DatenbankTabelleFussdoku, fussdokuDTO, fussdoku, DatenumwandlungServerFussdoku>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes a fussdoku record. The DTO is passed by ref like the update, so the helper can
        /// hand back a changed instance.
        /// </summary>
        public bool LoescheFussdoku(AustauschPsqlFussdoku austauschPsql, ref fussdokuDTO datensatz, ref string message)
        {
             return zugriffTabellenPatientendaten.LoescheDatensatz<fussdokuDBO,DatenbankTabelleFussdoku, fussdokuDTO, fussdoku, DatenumwandlungServerFussdoku>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Inserts a fussdoku record and returns the helper's int result unchanged.
        /// </summary>
        public int LegeDatensatzAnFussdoku(AustauschPsqlFussdoku austauschPsql, ref fussdokuDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<fussdokuDBO,DatenbankTabelleFussdoku, fussdokuDTO, fussdoku, DatenumwandlungServerFussdoku>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads the gehirn record whose auf_dat and pat_nr match the two filter parameters.
        /// </summary>
        public gehirnDTO HoleGehirn(AustauschPsqlGehirn austauschPsqlFilter)
        {
            // Both conditions must hold; this mirrors the filters of the other tables, so a change
            // to the selection rule should be made in all of them alike.
            Func<gehirn, bool> filterAktion = x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<gehirnDBO,DatenbankTabelleGehirn, gehirnDTO, gehirn, DatenumwandlungServerGehirn>(austauschPsqlFilter.InformationenDatenbank, null, filterAktion);
        }

        /// <summary>
        /// Lists gehirn records through DatenumwandlungServerGehirn.
        /// </summary>
        public IList<gehirnDTO> HoleListeGehirn(AustauschPsqlGehirn austauschPsql)
        {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<gehirnDBO,DatenbankTabelleGehirn, gehirnDTO, gehirn, DatenumwandlungServerGehirn>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Updates a gehirn record. The ref arguments let the helper return a replaced DTO and
        /// message.
        /// </summary>
        public bool AktualisiereGehirn(AustauschPsqlGehirn austauschPsql, ref gehirnDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<gehirnDBO,DatenbankTabelleGehirn, gehirnDTO, gehirn, DatenumwandlungServerGehirn>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes a gehirn record and passes on the helper's bool.
        /// </summary>
        public bool LoescheGehirn(AustauschPsqlGehirn austauschPsql, ref gehirnDTO datensatz, ref string message)
        {
             return zugriffTabellenPatientendaten.LoescheDatensatz<gehirnDBO,DatenbankTabelleGehirn, gehirnDTO, gehirn, DatenumwandlungServerGehirn>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Inserts a gehirn record; the int result is forwarded without checks.
        /// </summary>
        public int LegeDatensatzAnGehirn(AustauschPsqlGehirn austauschPsql, ref gehirnDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<gehirnDBO,DatenbankTabelleGehirn, gehirnDTO, gehirn, DatenumwandlungServerGehirn>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads the single therapps record for the given auf_dat and pat_nr, using the
        /// GesundheitsApps table and converter classes.
        /// </summary>
        public therappsDTO HoleGesundheitsApps(AustauschPsqlGesundheitsApps austauschPsqlFilter)
        {
            // The filter is typed on therapps, the row type, so it runs against row objects before
            // conversion to therappsDTO.
            Func<therapps, bool> filterAktion = x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<therappsDBO,DatenbankTabelleGesundheitsApps, therappsDTO, therapps, DatenumwandlungServerGesundheitsApps>(austauschPsqlFilter.InformationenDatenbank, null, filterAktion);
        }

        /// <summary>
        /// Lists therapps records using the GesundheitsApps table and conversion classes.
        /// </summary>
        public IList<therappsDTO> HoleListeGesundheitsApps(AustauschPsqlGesundheitsApps austauschPsql)
        {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<therappsDBO,DatenbankTabelleGesundheitsApps, therappsDTO, therapps, DatenumwandlungServerGesundheitsApps>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Updates a therapps record and forwards the helper's bool and message.
        /// </summary>
        public bool AktualisiereGesundheitsApps(AustauschPsqlGesundheitsApps austauschPsql, ref therappsDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<therappsDBO,DatenbankTabelleGesundheitsApps, therappsDTO, therapps, DatenumwandlungServerGesundheitsApps>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes a therapps record through the shared helper.
        /// </summary>
        public bool LoescheGesundheitsApps(AustauschPsqlGesundheitsApps austauschPsql, ref therappsDTO datensatz, ref string message)
        {
             return zugriffTabellenPatientendaten.LoescheDatensatz<therappsDBO,DatenbankTabelleGesundheitsApps, therappsDTO, therapps, DatenumwandlungServerGesundheitsApps>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Inserts a therapps record; the caller receives the helper's int and any reassigned DTO.
        /// </summary>
        public int LegeDatensatzAnGesundheitsApps(AustauschPsqlGesundheitsApps austauschPsql, ref therappsDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<therappsDBO,DatenbankTabelleGesundheitsApps, therappsDTO, therapps, DatenumwandlungServerGesundheitsApps>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads one herz record chosen by auf_dat and pat_nr.
        /// </summary>
        public herzDTO HoleHerz(AustauschPsqlHerz austauschPsqlFilter)
        {
            // Compares auf_dat with Parameter1 and pat_nr with Parameter2, both of which must be
            // equal for a match.
            Func<herz, bool> filterAktion = x => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);

            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<herzDBO,DatenbankTabelleHerz, herzDTO, herz, DatenumwandlungServerHerz>(austauschPsqlFilter.InformationenDatenbank, null, filterAktion);
        }

        /// <summary>
        /// Lists herz records through DatenumwandlungServerHerz.
        /// </summary>
        public IList<herzDTO> HoleListeHerz(AustauschPsqlHerz austauschPsql)
        {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<herzDBO,DatenbankTabelleHerz, herzDTO, herz, DatenumwandlungServerHerz>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Updates a herz record and returns the helper's bool; datensatz and message may be
        /// replaced by the helper.
        /// </summary>
        public bool AktualisiereHerz(AustauschPsqlHerz austauschPsql, ref herzDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<herzDBO,DatenbankTabelleHerz, herzDTO, herz, DatenumwandlungServerHerz>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes a herz record, with the same ref semantics as the other delete wrappers.
        /// </summary>
        public bool LoescheHerz(AustauschPsqlHerz austauschPsql, ref herzDTO datensatz, ref string message)
        {
             return zugriffTabellenPatientendaten.LoescheDatensatz<herzDBO,DatenbankTabelleHerz, herzDTO, herz, DatenumwandlungServerHerz>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    }
}
