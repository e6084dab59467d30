/*
 * Maps the interface's record operations for a group of patient-data tables onto the shared
 * generic access object zugriffTabellenPatientendaten. Each method picks five type arguments in a
 * fixed order: a ...DBO class, a DatenbankTabelle... class, a ...DTO, the entity class and a
 * DatenumwandlungServer... class. It then hands over only the exchange object's
 * InformationenDatenbank, with the record and message passed by reference. Single-record reads
 * build a predicate from the exchange object's Parameter fields, while list reads pass no
 * predicate. Apart from that field, these methods read no state.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation {

    public partial class Datenbankkommunikation : IDatenbankKommunikation {
        /// <summary>
        /// Creates a kickcovid record. Int32 is the same type as int, so the signature matches the
        /// other LegeDatensatzAn wrappers. Because datensatz and message are ref, the callee may
        /// assign new values to the caller's variables. What the returned number means is decided
        /// by LegeDatensatzAn.
        /// </summary>
        public Int32 LegeDatensatzAnKickCovid(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlKickCovid austauschPsql,
            ref kickcovidDTO datensatz, ref string message) {
            // Every call here keeps the order DBO, table descriptor, DTO, entity, conversion
            // class. When a table is added by copying a block, all five must be replaced together
            // so they name the same table's classes.
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Server.Daten.Kommunikation.Tabellen.Patientendaten.kickcovidDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKickCovid, kickcovidDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kickcovid, DatenumwandlungServerKickCovid>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    
        /// <summary>
        /// Loads one record chosen by k_id alone. Unlike the single-record reads below, only
        /// Parameter1 is consulted and Parameter2 plays no part.
        /// </summary>
        public kostentraegerDTO HoleKostentraeger(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlKostentraeger
            austauschPsqlFilter) {
            // The lambda captures austauschPsqlFilter and reads Parameter1 each time it is
            // invoked, not when it is built, so it sees the value current at evaluation. As a Func
            // rather than an Expression, it runs as ordinary C# on entity objects. Example: with
            // Parameter1 equal to some value X, only entities whose k_id equals X pass.
            Func<Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, bool> filter = x => x.k_id == austauschPsqlFilter.Parameter1;

            // Null is passed as the second argument, so apart from InformationenDatenbank the
            // lambda is the only selection input this call supplies. What comes back when no
            // entity matches is up to LadeDatensatzDatenbank.
            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKostentraeger, kostentraegerDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, DatenumwandlungServerKostentraeger>(
                austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Passes no predicate, so the exchange object's Parameter fields have no effect. The list
        /// is returned exactly as LadeListeDatensaetze produces it.
        /// </summary>
        public IList<kostentraegerDTO> HoleListeKostentraeger(AustauschPsqlKostentraeger austauschPsql) {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Server.Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKostentraeger, kostentraegerDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, DatenumwandlungServerKostentraeger>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Adds no checks of its own. The bool result and any value written into message come
        /// unchanged from AktualisiereDatensatz.
        /// </summary>
        public bool AktualisiereKostentraeger(AustauschPsqlKostentraeger austauschPsql, ref kostentraegerDTO datensatz, ref string
            message) {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKostentraeger, kostentraegerDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, DatenumwandlungServerKostentraeger>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Because datensatz is ref, after the call the caller's variable may refer to a different
        /// object than before. The bool is forwarded from LoescheDatensatz as is.
        /// </summary>
        public bool LoescheKostentraeger(AustauschPsqlKostentraeger austauschPsql, ref kostentraegerDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKostentraeger, kostentraegerDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, DatenumwandlungServerKostentraeger>(austauschPsql.InformationenDatenbank,
                ref datensatz, ref message);
        }

        /// <summary>
        /// Forwards the int from LegeDatensatzAn unchanged, and so returns the same kind of result
        /// as the kickcovid create above.
        /// </summary>
        public int LegeDatensatzAnKostentraeger(AustauschPsqlKostentraeger austauschPsql, ref kostentraegerDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Server.Daten.Kommunikation.Tabellen.Patientendaten.kostentraegerDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleKostentraeger, kostentraegerDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.kostentraeger, DatenumwandlungServerKostentraeger>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    

        /// <summary>
        /// Reads one laborz1 record by a two-field key taken from the exchange object, rather than
        /// by a single id as for kostentraeger.
        /// </summary>
        public laborz1DTO HoleLaborZusatz(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlLaborZusatz
            austauschPsqlFilter) {
            // Parameter1 is compared with auf_dat and Parameter2 with pat_nr, so swapping them on
            // the caller side would match the wrong columns. Example: with Parameter1 = A and
            // Parameter2 = B, an entity with auf_dat A and pat_nr B passes, while auf_dat A with
            // pat_nr C does not. The && short-circuits, so pat_nr is not compared once auf_dat
            // differs.
            Func<Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, bool> filter = x =>
                x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.laborz1DBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLaborZusatz, laborz1DTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, DatenumwandlungServerLaborZusatz>(
                austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Unfiltered list read for the laborz1 classes. The Parameter fields are ignored here, as
        /// in the other list reads.
        /// </summary>
        public IList<laborz1DTO> HoleListeLaborZusatz(AustauschPsqlLaborZusatz austauschPsql) {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Server.Daten.Kommunikation.Tabellen.Patientendaten.laborz1DBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLaborZusatz, laborz1DTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, DatenumwandlungServerLaborZusatz>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Forwards to AktualisiereDatensatz with the LaborZusatz descriptor and conversion class.
        /// The result and message come straight from there.
        /// </summary>
        public bool AktualisiereLaborZusatz(AustauschPsqlLaborZusatz austauschPsql, ref laborz1DTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.laborz1DBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLaborZusatz, laborz1DTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, DatenumwandlungServerLaborZusatz>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete forwarded to LoescheDatensatz. The ref DTO may come back replaced by the callee.
        /// </summary>
        public bool LoescheLaborZusatz(AustauschPsqlLaborZusatz austauschPsql, ref laborz1DTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.laborz1DBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLaborZusatz, laborz1DTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, DatenumwandlungServerLaborZusatz>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Create for laborz1. The int is passed back without interpretation.
        /// </summary>
        public int LegeDatensatzAnLaborZusatz(AustauschPsqlLaborZusatz austauschPsql, ref laborz1DTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Server.Daten.Kommunikation.Tabellen.Patientendaten.laborz1DBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLaborZusatz, laborz1DTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.laborz1, DatenumwandlungServerLaborZusatz>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    

        /// <summary>
        /// Single-record read for leber, keyed like the laborz1 read.
        /// </summary>
        public leberDTO HoleLeber(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlLeber
            austauschPsqlFilter) {
            // Same pairing as the laborz1 predicate: Parameter1 against auf_dat, Parameter2
            // against pat_nr, and both must match.
            Func<Server.Daten.Datenbank.Tabellen.Patientendaten.leber, bool> filter = x =>
                x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.leberDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLeber, leberDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.leber, DatenumwandlungServerLeber>(
                austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Unfiltered list of leber records converted through DatenumwandlungServerLeber.
        /// </summary>
        public IList<leberDTO> HoleListeLeber(AustauschPsqlLeber austauschPsql) {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Server.Daten.Kommunikation.Tabellen.Patientendaten.leberDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLeber, leberDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.leber, DatenumwandlungServerLeber>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Update wrapper. The bool and any message text are those set by AktualisiereDatensatz.
        /// </summary>
        public bool AktualisiereLeber(AustauschPsqlLeber austauschPsql, ref leberDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.leberDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLeber, leberDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.leber, DatenumwandlungServerLeber>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete wrapper. The ref DTO and ref message may both be reassigned by LoescheDatensatz.
        /// </summary>
        public bool LoescheLeber(AustauschPsqlLeber austauschPsql, ref leberDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.leberDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLeber, leberDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.leber, DatenumwandlungServerLeber>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Create wrapper for leber, returning the callee's int unchanged.
        /// </summary>
        public int LegeDatensatzAnLeber(AustauschPsqlLeber austauschPsql, ref leberDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Server.Daten.Kommunikation.Tabellen.Patientendaten.leberDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleLeber, leberDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.leber, DatenumwandlungServerLeber>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    
        /// <summary>
        /// The Makroangiopathie methods mix names: the table descriptor and conversion class carry
        /// Makroangiopathie, while the DBO, DTO and entity are the vaskul classes. A search for
        /// either name alone finds only half of the types involved.
        /// </summary>
        public vaskulDTO HoleMakroangiopathie(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlMakroangiopathie
            austauschPsqlFilter) {
            // Predicate on the vaskul entity with the same auf_dat/pat_nr pairing as the other
            // two-field reads. Parameter1 must hold the auf_dat value and Parameter2 the pat_nr
            // value.
            Func<Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, bool> filter = x =>
                x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.vaskulDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMakroangiopathie, vaskulDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, DatenumwandlungServerMakroangiopathie>(
                austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Unfiltered list of vaskul records typed through the Makroangiopathie descriptor.
        /// </summary>
        public IList<vaskulDTO> HoleListeMakroangiopathie(AustauschPsqlMakroangiopathie austauschPsql) {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Server.Daten.Kommunikation.Tabellen.Patientendaten.vaskulDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMakroangiopathie, vaskulDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, DatenumwandlungServerMakroangiopathie>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Update forwarded with the vaskul types. The result is whatever AktualisiereDatensatz
        /// reports.
        /// </summary>
        public bool AktualisiereMakroangiopathie(AustauschPsqlMakroangiopathie austauschPsql, ref vaskulDTO datensatz, ref string
            message) {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.vaskulDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMakroangiopathie, vaskulDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, DatenumwandlungServerMakroangiopathie>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete forwarded with the vaskul types. As with every ref pair here, the caller's
        /// datensatz and message variables may change.
        /// </summary>
        public bool LoescheMakroangiopathie(AustauschPsqlMakroangiopathie austauschPsql, ref vaskulDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.vaskulDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMakroangiopathie, vaskulDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, DatenumwandlungServerMakroangiopathie>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Create forwarded with the vaskul types. The int result is not inspected here.
        /// </summary>
        public int LegeDatensatzAnMakroangiopathie(AustauschPsqlMakroangiopathie austauschPsql, ref vaskulDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Server.Daten.Kommunikation.Tabellen.Patientendaten.vaskulDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMakroangiopathie, vaskulDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.vaskul, DatenumwandlungServerMakroangiopathie>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    

        /// <summary>
        /// The Medikation methods use the medikat classes for DBO, DTO and entity, and the
        /// Medikation-named descriptor and conversion class.
        /// </summary>
        public medikatDTO HoleMedikation(QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten.AustauschPsqlMedikation
            austauschPsqlFilter) {
            // The two-field predicate again: Parameter1 to auf_dat and Parameter2 to pat_nr,
            // evaluated against medikat entities when the load invokes it.
            Func<Server.Daten.Datenbank.Tabellen.Patientendaten.medikat, bool> filter = x =>
                x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.medikatDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMedikation, medikatDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.medikat, DatenumwandlungServerMedikation>(
                austauschPsqlFilter.InformationenDatenbank, null, filter);
        }

        /// <summary>
        /// Unfiltered list of medikat records, mapped through DatenumwandlungServerMedikation.
        /// </summary>
        public IList<medikatDTO> HoleListeMedikation(AustauschPsqlMedikation austauschPsql) {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Server.Daten.Kommunikation.Tabellen.Patientendaten.medikatDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMedikation, medikatDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.medikat, DatenumwandlungServerMedikation>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Update for medikat, forwarding the ref record and message. The bool comes straight from
        /// AktualisiereDatensatz.
        /// </summary>
        public bool AktualisiereMedikation(AustauschPsqlMedikation austauschPsql, ref medikatDTO datensatz, ref string message) {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Server.Daten.Kommunikation.Tabellen.Patientendaten.medikatDBO,
                Server.Daten.Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleMedikation, medikatDTO,
                Server.Daten.Datenbank.Tabellen.Patientendaten.medikat, DatenumwandlungServerMedikation>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

    }
}
