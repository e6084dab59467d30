/*
 * Routes create, single-read, list-read, update and delete requests for several kinds of
 * patient-data records to one shared generic accessor, the field zugriffTabellenPatientendaten of
 * the partial class Datenbankkommunikation. Every method takes an AustauschPsql… exchange object
 * and hands its InformationenDatenbank to the accessor. Each call supplies five type arguments in
 * a fixed order: the …DBO type, the DatenbankTabelle… type, the …DTO type, the entity class from
 * Daten.Datenbank.Tabellen.Patientendaten and the DatenumwandlungServer… type. Single-record reads
 * add a predicate that matches auf_dat against Parameter1 and pat_nr against Parameter2. Writes
 * pass the DTO and a message string by reference, so whatever the accessor assigns to them reaches
 * the caller.
 */
using QuaroVio.Allgemein.Ausnahmefehler;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Parameter;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System.Collections.Generic;
using System.ServiceModel;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;

namespace QuaroVio.Server.Datenbank.Kommunikation {

    public partial class Datenbankkommunikation : IDatenbankKommunikation {

        /// <summary>
        /// Creates a heart record, the only heart operation in this file. The DTO and the message
        /// are forwarded by reference, so after the call datensatz may refer to a different object
        /// than the one the caller passed in, and message may hold text set by the accessor.
        /// </summary>
        public int LegeDatensatzAnHerz(AustauschPsqlHerz austauschPsql,
                                                  ref herzDTO datensatz, ref string message)
        {
            // The type arguments must follow the same order as every other call here (DBO, table,
            // DTO, entity, conversion). Mixing types from two record kinds would pair one kind's
            // table with another kind's conversion.
            int zwErgebnis = zugriffTabellenPatientendaten
                    .LegeDatensatzAn<herzDBO,
                                     DatenbankTabelleHerz,
                                     herzDTO,
                                     Daten.Datenbank.Tabellen.Patientendaten.herz,
                                     DatenumwandlungServerHerz>
                    (austauschPsql.InformationenDatenbank,
                                           ref datensatz, ref message);
            // zwErgebnis only carries the int from LegeDatensatzAn to the caller; the value is
            // neither checked nor changed on the way.
            return zwErgebnis; 
        }

        /// <summary>
        /// Loads one hyperthyreose record chosen by record date and patient number, both read from
        /// the filter object rather than from a DTO.
        /// </summary>
        public hyperthyDTO HoleHyperthyreose(AustauschPsqlHyperthyreose austauschPsqlFilter)
        {
            // Both conditions must hold. With Parameter2 = 42, a row with pat_nr 42 but an auf_dat
            // different from Parameter1 is still rejected. The lambda captures austauschPsqlFilter
            // itself, so Parameter1 and Parameter2 are read each time the predicate runs, not when
            // it is built.
            System.Func<Server.Daten.Datenbank.Tabellen.Patientendaten.hyperthy, bool> 
                filterLambda = x => x.auf_dat == austauschPsqlFilter.Parameter1 &&
                                    x.pat_nr == austauschPsqlFilter.Parameter2;
            // null is passed as the second argument, and filterLambda carries the selection by
            // date and patient number. What comes back when no row matches is decided inside
            // LadeDatensatzDatenbank, not here.
            hyperthyDTO zwErgebnis = zugriffTabellenPatientendaten
                           .LadeDatensatzDatenbank<Server.Daten.Kommunikation.Tabellen.Patientendaten.hyperthyDBO,
                                                   DatenbankTabelleHyperthyreose,
                                                   hyperthyDTO,
                                                   Daten.Datenbank.Tabellen.Patientendaten.hyperthy,
                                                   DatenumwandlungServerHyperthyreose>
                                                  (austauschPsqlFilter.InformationenDatenbank, null, filterLambda);
            return zwErgebnis;
        }

        /// <summary>
        /// Returns the hyperthyreose records listed by the accessor for the given database
        /// information. Unlike HoleHyperthyreose, no predicate is built here, so Parameter1 and
        /// Parameter2 of the exchange object have no effect on the result.
        /// </summary>
        public IList<hyperthyDTO> HoleListeHyperthyreose(AustauschPsqlHyperthyreose austauschPsql)
        {
            // Only InformationenDatenbank is passed. The list instance, its order and its contents
            // come directly from LadeListeDatensaetze, including the outcome for an empty table.
            IList<hyperthyDTO> zwErgebnis = zugriffTabellenPatientendaten
                    .LadeListeDatensaetze<hyperthyDBO,
                                          DatenbankTabelleHyperthyreose,
                                          hyperthyDTO,
                                          Daten.Datenbank.Tabellen.Patientendaten.hyperthy,
                                          DatenumwandlungServerHyperthyreose>(austauschPsql.InformationenDatenbank);
            return zwErgebnis;
        }

        /// <summary>
        /// Updates a hyperthyreose record. The bool from AktualisiereDatensatz is returned
        /// unchanged, and message is the only channel for any text the accessor writes.
        /// </summary>
        public bool AktualisiereHyperthyreose
        (
            AustauschPsqlHyperthyreose austauschPsql,
            ref hyperthyDTO datensatz, ref string message
        ) 
        {
            // datensatz is forwarded by ref, so the accessor may replace the caller's DTO
            // reference. Callers should read datensatz again after the call instead of keeping
            // their earlier reference.
            bool zwErgebnis = zugriffTabellenPatientendaten
                    .AktualisiereDatensatz<hyperthyDBO, 
                                                  DatenbankTabelleHyperthyreose,
                                                  hyperthyDTO, 
                                                  Daten.Datenbank.Tabellen.Patientendaten.hyperthy,
                                                  DatenumwandlungServerHyperthyreose>
                    (austauschPsql.InformationenDatenbank,
                                           ref datensatz, ref message);
            return zwErgebnis; 
        }

        /// <summary>
        /// Deletes a hyperthyreose record through LoescheDatensatz. The exchange object contributes
        /// only InformationenDatenbank; its Parameter1 and Parameter2 are not used for deletion.
        /// </summary>
        public bool LoescheHyperthyreose(AustauschPsqlHyperthyreose austauschPsql, ref hyperthyDTO datensatz, ref string message)
        {
            // The type arguments are identical to those of the update call above. Keeping the two
            // in step makes delete and update act on the same table type and conversion.
            bool zwErgebnis = zugriffTabellenPatientendaten
                    .LoescheDatensatz<hyperthyDBO,
                                                  DatenbankTabelleHyperthyreose,
                                                  hyperthyDTO,
                                                  Daten.Datenbank.Tabellen.Patientendaten.hyperthy,
                                                  DatenumwandlungServerHyperthyreose>
                    (austauschPsql.InformationenDatenbank,
                                           ref datensatz, ref message);
            return zwErgebnis; 
        }

        /// <summary>
        /// Creates a hyperthyreose record with the same structure as LegeDatensatzAnHerz, using the
        /// hyperthyreose types, and returns the int from LegeDatensatzAn as is.
        /// </summary>
        public int LegeDatensatzAnHyperthyreose(AustauschPsqlHyperthyreose austauschPsql,
                                                  ref hyperthyDTO datensatz, ref string message)
        {
            // If austauschPsql is null, reading InformationenDatenbank throws a
            // NullReferenceException before the accessor runs. The same holds for every method in
            // this file.
            int zwErgebnis = zugriffTabellenPatientendaten
                    .LegeDatensatzAn<hyperthyDBO,
                                     DatenbankTabelleHyperthyreose,
                                     hyperthyDTO,
                                     Daten.Datenbank.Tabellen.Patientendaten.hyperthy,
                                     DatenumwandlungServerHyperthyreose>
                    (austauschPsql.InformationenDatenbank,
                                           ref datensatz, ref message);
            return zwErgebnis; 
        }

        /// <summary>
        /// Starts the ICT group. Its five methods follow the hyperthyreose pattern but return the
        /// accessor's result directly, without a local variable.
        /// </summary>
        public ictDTO
            HoleICT(AustauschPsqlICT austauschPsqlFilter) {
            // Same date-and-patient match as the hyperthyreose filter, here with the lambda
            // parameter type written out. A row passes only when auf_dat == Parameter1 and pat_nr
            // == Parameter2 both hold.
            System.Func<Server.Daten.Datenbank.Tabellen.Patientendaten.ict, bool> filterLambda = (Server.Daten.Datenbank.Tabellen.Patientendaten.ict x) => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);
            // null again fills the second argument, leaving the predicate to pick the ICT row. The
            // DTO returned is whatever DatenumwandlungServerICT produces through the accessor.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<ictDBO,
                                                                        DatenbankTabelleICT,
                                                                        ictDTO,
                                                                        Daten.Datenbank.Tabellen.Patientendaten.ict,
                                                                        DatenumwandlungServerICT>
                                                                       (austauschPsqlFilter.InformationenDatenbank, null, filterLambda);
        }

        /// <summary>
        /// Unfiltered ICT list. Only InformationenDatenbank reaches LadeListeDatensaetze, so the
        /// exchange object's parameters play no part.
        /// </summary>
        public IList<ictDTO>
            HoleListeICT(AustauschPsqlICT austauschPsql) {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<ictDBO,
                                                                   DatenbankTabelleICT,
                                                                   ictDTO,
                                                                   Daten.Datenbank.Tabellen.Patientendaten.ict, DatenumwandlungServerICT>
                                                                  (austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// The update result passes straight through to the caller. datensatz and message may both
        /// have been reassigned by AktualisiereDatensatz when this method returns.
        /// </summary>
        public bool
            AktualisiereICT(AustauschPsqlICT austauschPsql, ref ictDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<ictDBO,
                                                                     DatenbankTabelleICT,
                                                                     ictDTO,
                                                                     Daten.Datenbank.Tabellen.Patientendaten.ict,
                                                                     DatenumwandlungServerICT>
                                                                    (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes an ICT record. The DTO identifies the record for LoescheDatensatz, and the bool
        /// result is returned without further checks.
        /// </summary>
        public bool
            LoescheICT(AustauschPsqlICT austauschPsql, ref ictDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LoescheDatensatz<ictDBO,
                                                                DatenbankTabelleICT,
                                                                ictDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.ict,
                                                                DatenumwandlungServerICT>
                                                               (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Creates an ICT record. The int from LegeDatensatzAn is returned unchanged, as in the
        /// other create methods.
        /// </summary>
        public int
            LegeDatensatzAnICT(AustauschPsqlICT austauschPsql,
                                              ref ictDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<ictDBO,
                                                                DatenbankTabelleICT,
                                                                ictDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.ict,
                                                                DatenumwandlungServerICT>
                                                               (austauschPsql.InformationenDatenbank,
                                                                 ref datensatz, ref message);
        }

        /// <summary>
        /// Starts the Impfung group, which repeats the ICT pattern with the Impfung DBO, table,
        /// DTO, entity and conversion types.
        /// </summary>
        public impfungDTO
            HoleImpfung(AustauschPsqlImpfung austauschPsqlFilter) {
            // Selects the vaccination row whose auf_dat equals Parameter1 and whose pat_nr equals
            // Parameter2. Since the filter object is captured by the lambda, changing its
            // properties before the accessor evaluates the predicate changes the match.
            System.Func<Server.Daten.Datenbank.Tabellen.Patientendaten.impfung, bool> filterLambda = (Server.Daten.Datenbank.Tabellen.Patientendaten.impfung x) => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<impfungDBO,
                                                                        DatenbankTabelleImpfung,
                                                                        impfungDTO,
                                                                        Daten.Datenbank.Tabellen.Patientendaten.impfung,
                                                                        DatenumwandlungServerImpfung>
                                                                       (austauschPsqlFilter.InformationenDatenbank, null, filterLambda);
        }

        /// <summary>
        /// Lists vaccination records without any predicate, for the database information carried by
        /// austauschPsql.
        /// </summary>
        public IList<impfungDTO>
            HoleListeImpfung(AustauschPsqlImpfung austauschPsql) {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<impfungDBO,
                                                                   DatenbankTabelleImpfung,
                                                                   impfungDTO,
                                                                   Daten.Datenbank.Tabellen.Patientendaten.impfung, DatenumwandlungServerImpfung>
                                                                  (austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Update for Impfung. The five type arguments must stay aligned with those in HoleImpfung
        /// so that reads and writes use the same conversion.
        /// </summary>
        public bool
            AktualisiereImpfung(AustauschPsqlImpfung austauschPsql, ref impfungDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<impfungDBO,
                                                                     DatenbankTabelleImpfung,
                                                                     impfungDTO,
                                                                     Daten.Datenbank.Tabellen.Patientendaten.impfung,
                                                                     DatenumwandlungServerImpfung>
                                                                    (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete for Impfung. message is passed by ref, so the caller can read any text the
        /// accessor places there after the call.
        /// </summary>
        public bool
            LoescheImpfung(AustauschPsqlImpfung austauschPsql, ref impfungDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LoescheDatensatz<impfungDBO,
                                                                DatenbankTabelleImpfung,
                                                                impfungDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.impfung,
                                                                DatenumwandlungServerImpfung>
                                                               (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Create for Impfung. The result type is int, unlike the bool of update and delete, and is
        /// returned exactly as LegeDatensatzAn gives it.
        /// </summary>
        public int
            LegeDatensatzAnImpfung(AustauschPsqlImpfung austauschPsql,
                                              ref impfungDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<impfungDBO,
                                                                DatenbankTabelleImpfung,
                                                                impfungDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.impfung,
                                                                DatenumwandlungServerImpfung>
                                                               (austauschPsql.InformationenDatenbank,
                                                                 ref datensatz, ref message);
        }

        /// <summary>
        /// Starts the Inklusion group, again the same five operations with the Inklusion types
        /// substituted in every call.
        /// </summary>
        public inklusionDTO
            HoleInklusion(AustauschPsqlInklusion austauschPsqlFilter) {
            // A row of inklusion matches only when both its auf_dat and its pat_nr equal the
            // filter's Parameter1 and Parameter2. Records for the same patient on other dates are
            // excluded.
            System.Func<Server.Daten.Datenbank.Tabellen.Patientendaten.inklusion, bool> filterLambda = (Server.Daten.Datenbank.Tabellen.Patientendaten.inklusion x) => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<inklusionDBO,
                                                                        DatenbankTabelleInklusion,
                                                                        inklusionDTO,
                                                                        Daten.Datenbank.Tabellen.Patientendaten.inklusion,
                                                                        DatenumwandlungServerInklusion>
                                                                       (austauschPsqlFilter.InformationenDatenbank, null, filterLambda);
        }

        /// <summary>
        /// Full Inklusion list. No filtering happens in this method; any restriction would have to
        /// come from InformationenDatenbank or the accessor.
        /// </summary>
        public IList<inklusionDTO>
            HoleListeInklusion(AustauschPsqlInklusion austauschPsql) {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<inklusionDBO,
                                                                   DatenbankTabelleInklusion,
                                                                   inklusionDTO,
                                                                   Daten.Datenbank.Tabellen.Patientendaten.inklusion, DatenumwandlungServerInklusion>
                                                                  (austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Updates an Inklusion record and returns the accessor's bool unchanged. datensatz may be
        /// replaced through the ref parameter.
        /// </summary>
        public bool
            AktualisiereInklusion(AustauschPsqlInklusion austauschPsql, ref inklusionDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<inklusionDBO,
                                                                     DatenbankTabelleInklusion,
                                                                     inklusionDTO,
                                                                     Daten.Datenbank.Tabellen.Patientendaten.inklusion,
                                                                     DatenumwandlungServerInklusion>
                                                                    (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletes an Inklusion record and passes the accessor's bool straight back to the caller.
        /// </summary>
        public bool
            LoescheInklusion(AustauschPsqlInklusion austauschPsql, ref inklusionDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LoescheDatensatz<inklusionDBO,
                                                                DatenbankTabelleInklusion,
                                                                inklusionDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.inklusion,
                                                                DatenumwandlungServerInklusion>
                                                               (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Creates an Inklusion record. Both ref arguments travel to LegeDatensatzAn, so the caller
        /// sees any reassignment of datensatz or message.
        /// </summary>
        public int
            LegeDatensatzAnInklusion(AustauschPsqlInklusion austauschPsql,
                                              ref inklusionDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<inklusionDBO,
                                                                DatenbankTabelleInklusion,
                                                                inklusionDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.inklusion,
                                                                DatenumwandlungServerInklusion>
                                                               (austauschPsql.InformationenDatenbank,
                                                                 ref datensatz, ref message);
        }

        /// <summary>
        /// Starts the KickCovid group, which follows the same read, list, update and delete pattern
        /// with the KickCovid types.
        /// </summary>
        public kickcovidDTO
            HoleKickCovid(AustauschPsqlKickCovid austauschPsqlFilter) {
            // Matches a kickcovid row on auf_dat == Parameter1 and pat_nr == Parameter2. Both
            // comparisons use ==, so the result depends on how those property types define
            // equality.
            System.Func<Server.Daten.Datenbank.Tabellen.Patientendaten.kickcovid, bool> filterLambda = (Server.Daten.Datenbank.Tabellen.Patientendaten.kickcovid x) => (x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2);
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<kickcovidDBO,
                                                                        DatenbankTabelleKickCovid,
                                                                        kickcovidDTO,
                                                                        Daten.Datenbank.Tabellen.Patientendaten.kickcovid,
                                                                        DatenumwandlungServerKickCovid>
                                                                       (austauschPsqlFilter.InformationenDatenbank, null, filterLambda);
        }

        /// <summary>
        /// Lists KickCovid records for the given database information, with no predicate applied.
        /// </summary>
        public IList<kickcovidDTO>
            HoleListeKickCovid(AustauschPsqlKickCovid austauschPsql) {
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<kickcovidDBO,
                                                                   DatenbankTabelleKickCovid,
                                                                   kickcovidDTO,
                                                                   Daten.Datenbank.Tabellen.Patientendaten.kickcovid, DatenumwandlungServerKickCovid>
                                                                  (austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Update for KickCovid. The accessor's bool is returned as is, and datensatz and message
        /// come back through their ref parameters.
        /// </summary>
        public bool
            AktualisiereKickCovid(AustauschPsqlKickCovid austauschPsql, ref kickcovidDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<kickcovidDBO,
                                                                     DatenbankTabelleKickCovid,
                                                                     kickcovidDTO,
                                                                     Daten.Datenbank.Tabellen.Patientendaten.kickcovid,
                                                                     DatenumwandlungServerKickCovid>
                                                                    (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete for KickCovid, ending the file. Like every write here, it relies on the accessor
        /// and the DatenumwandlungServerKickCovid conversion for all work beyond forwarding the
        /// arguments.
        /// </summary>
        public bool
            LoescheKickCovid(AustauschPsqlKickCovid austauschPsql, ref kickcovidDTO datensatz, ref string message) {
            return zugriffTabellenPatientendaten.LoescheDatensatz<kickcovidDBO,
                                                                DatenbankTabelleKickCovid,
                                                                kickcovidDTO,
                                                                Daten.Datenbank.Tabellen.Patientendaten.kickcovid,
                                                                DatenumwandlungServerKickCovid>
                                                               (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    }
}
