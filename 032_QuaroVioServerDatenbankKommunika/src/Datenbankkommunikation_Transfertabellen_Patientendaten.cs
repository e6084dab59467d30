/*
 * Gives the server one set of database operations per patient-data table, each a single call into
 * the shared field zugriffTabellenPatientendaten, which does the actual loading, updating,
 * deleting or inserting. Every call names five types in a fixed order: the DBO class, the
 * DatenbankTabelle class, the DTO handed back, the entity class, and the DatenumwandlungServer
 * class for that table. The psychsoz group offers list, update, delete and insert, while the
 * pumpe, reha, schulung and aktschw groups also offer a single-record load filtered by auf_dat and
 * pat_nr. No method checks its input or catches errors, so a null exchange object throws at the
 * InformationenDatenbank access before any database work starts.
 */
namespace QuaroVio.Server.Datenbank.Kommunikation
{
    using Datentransfer = QuaroVio.Daten.Datenbank.Datentransfer;
    using Datenaustausch = QuaroVio.Daten.Datenbank.Datenaustausch;
    using Umwandlung = Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
    using Datenbank = QuaroVio.Server.Daten.Datenbank;

    public partial class Datenbankkommunikation
    {
        /// <summary>
        /// Returns the psychsoz rows as a list of DTOs. Only the InformationenDatenbank part of the
        /// exchange object is passed on and no filter is built here, so LadeListeDatensaetze
        /// decides which rows come back and in what order. The same five type arguments, in the
        /// same order, appear in every psychsoz call below; changing the list in one call alone
        /// would make that operation work with different types than its siblings.
        /// </summary>
        public System.Collections.Generic.IList<Datentransfer.Tabellen.Patientendaten.psychsozDTO> HoleListePsychosozialesUmfeld(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPsychosozialesUmfeld austauschPsql)
        {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Tabellen.Patientendaten.psychsozDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePsychosozialesUmfeld, Datentransfer.Tabellen.Patientendaten.psychsozDTO, Datenbank.Tabellen.Patientendaten.psychsoz, Umwandlung.DatenumwandlungServerPsychosozialesUmfeld>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Updates one psychsoz record. datensatz and message are passed by ref straight through,
        /// so anything AktualisiereDatensatz assigns to them reaches this method's caller, and its
        /// bool result is returned unchanged.
        /// </summary>
        public bool AktualisierePsychosozialesUmfeld(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPsychosozialesUmfeld austauschPsql, ref Datentransfer.Tabellen.Patientendaten.psychsozDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.psychsozDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePsychosozialesUmfeld, Datentransfer.Tabellen.Patientendaten.psychsozDTO, Datenbank.Tabellen.Patientendaten.psychsoz, Umwandlung.DatenumwandlungServerPsychosozialesUmfeld>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Deletes one psychsoz record with the same ref passing as the update, so the caller's DTO
        /// variable may be reassigned by LoescheDatensatz, and any text written to message is
        /// visible to the caller afterwards.
        /// </summary>
        public bool LoeschePsychosozialesUmfeld(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPsychosozialesUmfeld austauschPsql, ref Datentransfer.Tabellen.Patientendaten.psychsozDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.psychsozDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePsychosozialesUmfeld, Datentransfer.Tabellen.Patientendaten.psychsozDTO, Datenbank.Tabellen.Patientendaten.psychsoz, Umwandlung.DatenumwandlungServerPsychosozialesUmfeld>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Inserts a psychsoz record. Unlike update and delete, the result is an int; this method
        /// gives that number no meaning of its own and returns exactly what LegeDatensatzAn
        /// produces, while the DTO and message travel by ref as in the other write operations.
        /// </summary>
        public int LegeDatensatzAnPsychosozialesUmfeld(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPsychosozialesUmfeld austauschPsql, ref Datentransfer.Tabellen.Patientendaten.psychsozDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Daten.Kommunikation.Tabellen.Patientendaten.psychsozDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePsychosozialesUmfeld, Datentransfer.Tabellen.Patientendaten.psychsozDTO, Datenbank.Tabellen.Patientendaten.psychsoz, Umwandlung.DatenumwandlungServerPsychosozialesUmfeld>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads a single pumpe record instead of a list; the single-record loads are the only
        /// operations in this class that narrow the rows themselves before calling the access
        /// layer.
        /// </summary>
        public Datentransfer.Tabellen.Patientendaten.pumpeDTO HolePumpe(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPumpe austauschPsqlFilter)
        {
            // Keeps a row only when both fields match: auf_dat must equal Parameter1 and pat_nr
            // must equal Parameter2, so the two parameters are positional. With Parameter2 = 42, a
            // row with pat_nr 42 but a different auf_dat is still rejected. The lambda captures
            // austauschPsqlFilter itself, so the parameter values are read when the filter runs,
            // not when it is created.
            System.Func<Datenbank.Tabellen.Patientendaten.pumpe, bool> auswahlFilter = x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            // The named arguments pass null for umwandlungDatensatzAktion and hand over the
            // filter. What comes back when no row or several rows match is decided by
            // LadeDatensatzDatenbank; this method returns its result as is.
            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Daten.Kommunikation.Tabellen.Patientendaten.pumpeDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePumpe, Datentransfer.Tabellen.Patientendaten.pumpeDTO, Datenbank.Tabellen.Patientendaten.pumpe, Umwandlung.DatenumwandlungServerPumpe>(austauschPsqlFilter.InformationenDatenbank, umwandlungDatensatzAktion: null, auswahlFilter: auswahlFilter);
        }
        /// <summary>
        /// Lists pumpe rows without the auf_dat and pat_nr filter that HolePumpe builds; Parameter1
        /// and Parameter2 of the exchange object are not read here.
        /// </summary>
        public System.Collections.Generic.IList<Datentransfer.Tabellen.Patientendaten.pumpeDTO> HoleListePumpe(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPumpe austauschPsql)
        {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Tabellen.Patientendaten.pumpeDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePumpe, Datentransfer.Tabellen.Patientendaten.pumpeDTO, Datenbank.Tabellen.Patientendaten.pumpe, Umwandlung.DatenumwandlungServerPumpe>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Updates a pumpe record with the same type list as HolePumpe, so reading and writing use
        /// the same DatenumwandlungServerPumpe class.
        /// </summary>
        public bool AktualisierePumpe(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPumpe austauschPsql, ref Datentransfer.Tabellen.Patientendaten.pumpeDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.pumpeDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePumpe, Datentransfer.Tabellen.Patientendaten.pumpeDTO, Datenbank.Tabellen.Patientendaten.pumpe, Umwandlung.DatenumwandlungServerPumpe>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Deletes a pumpe record. Like every write method here, it passes only
        /// InformationenDatenbank, so Parameter1 and Parameter2 play no part on this side in
        /// choosing the record.
        /// </summary>
        public bool LoeschePumpe(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPumpe austauschPsql, ref Datentransfer.Tabellen.Patientendaten.pumpeDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.pumpeDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePumpe, Datentransfer.Tabellen.Patientendaten.pumpeDTO, Datenbank.Tabellen.Patientendaten.pumpe, Umwandlung.DatenumwandlungServerPumpe>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Inserts a pumpe record and returns the int from LegeDatensatzAn unchanged.
        /// </summary>
        public int LegeDatensatzAnPumpe(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlPumpe austauschPsql, ref Datentransfer.Tabellen.Patientendaten.pumpeDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Daten.Kommunikation.Tabellen.Patientendaten.pumpeDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabellePumpe, Datentransfer.Tabellen.Patientendaten.pumpeDTO, Datenbank.Tabellen.Patientendaten.pumpe, Umwandlung.DatenumwandlungServerPumpe>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Loads a single reha record by the same two-field rule as HolePumpe, applied to the reha
        /// entity type.
        /// </summary>
        public Datentransfer.Tabellen.Patientendaten.rehaDTO HoleReha(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlReha austauschPsqlFilter)
        {
            // The two comparisons are joined by &&, so the pat_nr comparison is only evaluated for
            // rows whose auf_dat already equals Parameter1, and a row must pass both to be kept.
            System.Func<Datenbank.Tabellen.Patientendaten.reha, bool> auswahlFilter = x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            // Same call shape as the pumpe load but with the reha types, again with null for
            // umwandlungDatensatzAktion.
            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Daten.Kommunikation.Tabellen.Patientendaten.rehaDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleReha, Datentransfer.Tabellen.Patientendaten.rehaDTO, Datenbank.Tabellen.Patientendaten.reha, Umwandlung.DatenumwandlungServerReha>(austauschPsqlFilter.InformationenDatenbank, umwandlungDatensatzAktion: null, auswahlFilter: auswahlFilter);
        }
        /// <summary>
        /// Lists reha rows. No filter is built, so the access layer gets only
        /// InformationenDatenbank.
        /// </summary>
        public System.Collections.Generic.IList<Datentransfer.Tabellen.Patientendaten.rehaDTO> HoleListeReha(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlReha austauschPsql)
        {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Tabellen.Patientendaten.rehaDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleReha, Datentransfer.Tabellen.Patientendaten.rehaDTO, Datenbank.Tabellen.Patientendaten.reha, Umwandlung.DatenumwandlungServerReha>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Updates a reha record; datensatz and message may come back changed through ref.
        /// </summary>
        public bool AktualisiereReha(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlReha austauschPsql, ref Datentransfer.Tabellen.Patientendaten.rehaDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.rehaDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleReha, Datentransfer.Tabellen.Patientendaten.rehaDTO, Datenbank.Tabellen.Patientendaten.reha, Umwandlung.DatenumwandlungServerReha>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Deletes a reha record and returns the access layer's bool unchanged.
        /// </summary>
        public bool LoescheReha(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlReha austauschPsql, ref Datentransfer.Tabellen.Patientendaten.rehaDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.rehaDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleReha, Datentransfer.Tabellen.Patientendaten.rehaDTO, Datenbank.Tabellen.Patientendaten.reha, Umwandlung.DatenumwandlungServerReha>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Inserts a reha record and passes through the int result.
        /// </summary>
        public int LegeDatensatzAnReha(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlReha austauschPsql, ref Datentransfer.Tabellen.Patientendaten.rehaDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Daten.Kommunikation.Tabellen.Patientendaten.rehaDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleReha, Datentransfer.Tabellen.Patientendaten.rehaDTO, Datenbank.Tabellen.Patientendaten.reha, Umwandlung.DatenumwandlungServerReha>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads a single schulung record matched by auf_dat and pat_nr.
        /// </summary>
        public Datentransfer.Tabellen.Patientendaten.schulungDTO HoleSchulung(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchulung austauschPsqlFilter)
        {
            // The filter is typed on the schulung entity, which is also the fourth type argument
            // of the call below, so it tests that entity's auf_dat and pat_nr rather than DTO
            // fields.
            System.Func<Datenbank.Tabellen.Patientendaten.schulung, bool> auswahlFilter = x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            // Passes the schulung types and the filter, with null for umwandlungDatensatzAktion,
            // and returns the result unchanged.
            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Daten.Kommunikation.Tabellen.Patientendaten.schulungDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchulung, Datentransfer.Tabellen.Patientendaten.schulungDTO, Datenbank.Tabellen.Patientendaten.schulung, Umwandlung.DatenumwandlungServerSchulung>(austauschPsqlFilter.InformationenDatenbank, umwandlungDatensatzAktion: null, auswahlFilter: auswahlFilter);
        }
        /// <summary>
        /// Lists schulung rows using only InformationenDatenbank.
        /// </summary>
        public System.Collections.Generic.IList<Datentransfer.Tabellen.Patientendaten.schulungDTO> HoleListeSchulung(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchulung austauschPsql)
        {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Tabellen.Patientendaten.schulungDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchulung, Datentransfer.Tabellen.Patientendaten.schulungDTO, Datenbank.Tabellen.Patientendaten.schulung, Umwandlung.DatenumwandlungServerSchulung>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Updates a schulung record, with datensatz and message passed through by ref.
        /// </summary>
        public bool AktualisiereSchulung(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchulung austauschPsql, ref Datentransfer.Tabellen.Patientendaten.schulungDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.schulungDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchulung, Datentransfer.Tabellen.Patientendaten.schulungDTO, Datenbank.Tabellen.Patientendaten.schulung, Umwandlung.DatenumwandlungServerSchulung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Deletes a schulung record and returns the bool from LoescheDatensatz.
        /// </summary>
        public bool LoescheSchulung(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchulung austauschPsql, ref Datentransfer.Tabellen.Patientendaten.schulungDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.schulungDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchulung, Datentransfer.Tabellen.Patientendaten.schulungDTO, Datenbank.Tabellen.Patientendaten.schulung, Umwandlung.DatenumwandlungServerSchulung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Inserts a schulung record and returns the int from LegeDatensatzAn.
        /// </summary>
        public int LegeDatensatzAnSchulung(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchulung austauschPsql, ref Datentransfer.Tabellen.Patientendaten.schulungDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Daten.Kommunikation.Tabellen.Patientendaten.schulungDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchulung, Datentransfer.Tabellen.Patientendaten.schulungDTO, Datenbank.Tabellen.Patientendaten.schulung, Umwandlung.DatenumwandlungServerSchulung>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Loads a single aktschw record matched by auf_dat and pat_nr; the method names say
        /// Schwangerschaft, but the types are the aktschw ones.
        /// </summary>
        public Datentransfer.Tabellen.Patientendaten.aktschwDTO HoleSchwangerschaft(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchwangerschaft austauschPsqlFilter)
        {
            // Same two-field rule as the other single-record loads: auf_dat against Parameter1,
            // pat_nr against Parameter2, and both must hold.
            System.Func<Datenbank.Tabellen.Patientendaten.aktschw, bool> auswahlFilter = x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;

            // Uses DatenumwandlungServerSchwangerschaft to convert the aktschw row, with null for
            // umwandlungDatensatzAktion.
            return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank<Daten.Kommunikation.Tabellen.Patientendaten.aktschwDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchwangerschaft, Datentransfer.Tabellen.Patientendaten.aktschwDTO, Datenbank.Tabellen.Patientendaten.aktschw, Umwandlung.DatenumwandlungServerSchwangerschaft>(austauschPsqlFilter.InformationenDatenbank, umwandlungDatensatzAktion: null, auswahlFilter: auswahlFilter);
        }
        /// <summary>
        /// Lists aktschw rows without any filter built here.
        /// </summary>
        public System.Collections.Generic.IList<Datentransfer.Tabellen.Patientendaten.aktschwDTO> HoleListeSchwangerschaft(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchwangerschaft austauschPsql)
        {
            return this.zugriffTabellenPatientendaten.LadeListeDatensaetze<Daten.Kommunikation.Tabellen.Patientendaten.aktschwDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchwangerschaft, Datentransfer.Tabellen.Patientendaten.aktschwDTO, Datenbank.Tabellen.Patientendaten.aktschw, Umwandlung.DatenumwandlungServerSchwangerschaft>(austauschPsql.InformationenDatenbank);
        }
        /// <summary>
        /// Updates an aktschw record, passing datensatz and message by ref.
        /// </summary>
        public bool AktualisiereSchwangerschaft(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchwangerschaft austauschPsql, ref Datentransfer.Tabellen.Patientendaten.aktschwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.aktschwDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchwangerschaft, Datentransfer.Tabellen.Patientendaten.aktschwDTO, Datenbank.Tabellen.Patientendaten.aktschw, Umwandlung.DatenumwandlungServerSchwangerschaft>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Deletes an aktschw record and returns the access layer's bool.
        /// </summary>
        public bool LoescheSchwangerschaft(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchwangerschaft austauschPsql, ref Datentransfer.Tabellen.Patientendaten.aktschwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz<Daten.Kommunikation.Tabellen.Patientendaten.aktschwDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchwangerschaft, Datentransfer.Tabellen.Patientendaten.aktschwDTO, Datenbank.Tabellen.Patientendaten.aktschw, Umwandlung.DatenumwandlungServerSchwangerschaft>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        /// <summary>
        /// Inserts an aktschw record and passes through the int result.
        /// </summary>
        public int LegeDatensatzAnSchwangerschaft(Datenaustausch.Tabellen.Patientendaten.AustauschPsqlSchwangerschaft austauschPsql, ref Datentransfer.Tabellen.Patientendaten.aktschwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn<Daten.Kommunikation.Tabellen.Patientendaten.aktschwDBO, Datenbank.DatenbankTabelle.Patientendaten.DatenbankTabelleSchwangerschaft, Datentransfer.Tabellen.Patientendaten.aktschwDTO, Datenbank.Tabellen.Patientendaten.aktschw, Umwandlung.DatenumwandlungServerSchwangerschaft>(austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
    }
}
