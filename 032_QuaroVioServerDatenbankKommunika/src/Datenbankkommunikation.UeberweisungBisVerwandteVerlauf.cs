/*
 * Exposes create, read, update and delete operations for several patient-data tables by handing
 * each call to the shared generic accessor zugriffTabellenPatientendaten. Every method picks five
 * type arguments (database object, table, the DTO returned to callers, entity and converter) and
 * forwards the connection information carried in its exchange argument. Single-record reads build
 * an in-memory predicate over the entity type from the exchange object's Parameter values, while
 * list reads pass no predicate. Updates and deletes return bool, creates return int, and all three
 * pass the record and message by ref so the accessor can write back into both.
 */
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using System;
using System.Collections.Generic;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        /// <summary>
        /// Creates a transfer-recipient record. The accessor's int result is returned unchanged,
        /// and because datensatz and message are ref, the caller sees whatever the accessor stored
        /// in them once the call returns.
        /// </summary>
        public int LegeDatensatzAnTransferEmpfaenger(AustauschPsqlTransferEmpfaenger austauschPsql,
            ref transfer_empfaengerDTO datensatz, ref string message)
        {
            // The type arguments follow the accessor's order (DBO, table, DTO, entity, converter).
            // The DTO slot has to be the type of datensatz, or the ref argument will not bind.
            return zugriffTabellenPatientendaten.LegeDatensatzAn
                <transfer_empfaengerDBO, DatenbankTabelleTransferEmpfaenger, transfer_empfaengerDTO, transfer_empfaenger, DatenumwandlungServerTransferEmpfaenger>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Returns the one transfer record whose auf_dat equals Parameter1 and whose pat_nr equals
        /// Parameter2 of the filter; both conditions must hold.
        /// </summary>
        public uberweisDTO HoleUeberweisung(AustauschPsqlUeberweisung austauschPsqlFilter)
		{
			// The lambda captures the filter object itself, so Parameter1 and Parameter2 are read
			// each time the accessor evaluates it. For example, Parameter2 = 4711 admits only rows
			// with pat_nr 4711 whose auf_dat also equals Parameter1.
			Func<uberweis, bool> suchFunktion =
				  x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;
			// null goes in the second argument position and the predicate in the third. What comes
			// back when no row or several rows match is decided inside LadeDatensatzDatenbank.
			return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank
					<uberweisDBO, DatenbankTabelleUeberweisung, uberweisDTO, uberweis, DatenumwandlungServerUeberweisung>
					(austauschPsqlFilter.InformationenDatenbank, null, suchFunktion);
		}

		/// <summary>
		/// Passes only the connection information and no predicate, so this method itself excludes
		/// no rows from the transfer table.
		/// </summary>
		public IList<uberweisDTO> HoleListeUeberweisung(AustauschPsqlUeberweisung austauschPsql)
		{
			return this.zugriffTabellenPatientendaten.LadeListeDatensaetze
					<uberweisDBO, DatenbankTabelleUeberweisung, uberweisDTO, uberweis, DatenumwandlungServerUeberweisung>
					(austauschPsql.InformationenDatenbank);
		}

		/// <summary>
		/// Passes the accessor's bool straight through; any explanation for a false result reaches
		/// the caller through the ref message.
		/// </summary>
		public bool AktualisiereUeberweisung(AustauschPsqlUeberweisung austauschPsql,
            ref uberweisDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz
                <uberweisDBO, DatenbankTabelleUeberweisung, uberweisDTO, uberweis, DatenumwandlungServerUeberweisung>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// The ref record is handed to the accessor, which decides how the row to delete is
        /// matched. The bool and message come back the same way as for the update.
        /// </summary>
        public bool LoescheUeberweisung(AustauschPsqlUeberweisung austauschPsql,
            ref uberweisDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz
                <uberweisDBO, DatenbankTabelleUeberweisung, uberweisDTO, uberweis, DatenumwandlungServerUeberweisung>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// The int from LegeDatensatzAn is returned as is, and any values the accessor writes into
        /// datensatz during the insert are visible to the caller.
        /// </summary>
        public int LegeDatensatzAnUeberweisung(AustauschPsqlUeberweisung austauschPsql,
            ref uberweisDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn
                <uberweisDBO, DatenbankTabelleUeberweisung, uberweisDTO, uberweis, DatenumwandlungServerUeberweisung>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Uses the same two-column key as the transfer lookup: auf_dat against Parameter1 and
        /// pat_nr against Parameter2.
        /// </summary>
        public verlaufDTO HoleVerlauf(AustauschPsqlVerlauf austauschPsqlFilter)
		{
			// Like the transfer predicate, this reads the captured filter's Parameter values each
			// time it is evaluated.
			Func<verlauf, bool> suchFunktion =
				  x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2;
			return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank
					<verlaufDBO, DatenbankTabelleVerlauf, verlaufDTO, verlauf, DatenumwandlungServerVerlauf>
					(austauschPsqlFilter.InformationenDatenbank, null, suchFunktion);
		}

		/// <summary>
		/// Loads history records with no filter beyond the connection information.
		/// </summary>
		public IList<verlaufDTO> HoleListeVerlauf(AustauschPsqlVerlauf austauschPsql)
		{
			return this.zugriffTabellenPatientendaten.LadeListeDatensaetze
					<verlaufDBO, DatenbankTabelleVerlauf, verlaufDTO, verlauf, DatenumwandlungServerVerlauf>
					(austauschPsql.InformationenDatenbank);
		}

		/// <summary>
		/// The result is the accessor's update outcome, unchanged.
		/// </summary>
		public bool AktualisiereVerlauf(AustauschPsqlVerlauf austauschPsql,
            ref verlaufDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz
                <verlaufDBO, DatenbankTabelleVerlauf, verlaufDTO, verlauf, DatenumwandlungServerVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete for history records, forwarding the ref record and message to the accessor.
        /// </summary>
        public bool LoescheVerlauf(AustauschPsqlVerlauf austauschPsql,
            ref verlaufDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz
                <verlaufDBO, DatenbankTabelleVerlauf, verlaufDTO, verlauf, DatenumwandlungServerVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Insert for history records, returning the accessor's int result.
        /// </summary>
        public int LegeDatensatzAnVerlauf(AustauschPsqlVerlauf austauschPsql,
            ref verlaufDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn
                <verlaufDBO, DatenbankTabelleVerlauf, verlaufDTO, verlauf, DatenumwandlungServerVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Matches on three columns at once: intern against Parameter1, pat_nr against Parameter2
        /// and verw_nr against Parameter3. The filter must carry all three, because a record
        /// differing in any one of them is rejected.
        /// </summary>
        public diab_verwDTO HoleVerwandtePatient(AustauschPsqlVerwandtePatient austauschPsqlFilter, bool intern)
		{
			// All three comparisons are joined with &&, so evaluation stops at the first column
			// that differs.
			Func<diab_verw, bool> suchFunktion =
				  x => x.intern == austauschPsqlFilter.Parameter1 && x.pat_nr == austauschPsqlFilter.Parameter2 && x.verw_nr == austauschPsqlFilter.Parameter3;
			return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank
					<diab_verwDBO, DatenbankTabelleVerwandtePatient, diab_verwDTO, diab_verw, DatenumwandlungServerVerwandtePatient>
					(austauschPsqlFilter.InformationenDatenbank, null, suchFunktion);
		}

		/// <summary>
		/// Lists the relative-to-patient records with no predicate.
		/// </summary>
		public IList<diab_verwDTO> HoleListeVerwandtePatient(AustauschPsqlVerwandtePatient austauschPsql)
		{
			return this.zugriffTabellenPatientendaten.LadeListeDatensaetze
					<diab_verwDBO, DatenbankTabelleVerwandtePatient, diab_verwDTO, diab_verw, DatenumwandlungServerVerwandtePatient>
					(austauschPsql.InformationenDatenbank);
		}

		/// <summary>
		/// Update pass-through using the converter for the relative-to-patient entity.
		/// </summary>
		public bool AktualisiereVerwandtePatient(AustauschPsqlVerwandtePatient austauschPsql,
            ref diab_verwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz
                <diab_verwDBO, DatenbankTabelleVerwandtePatient, diab_verwDTO, diab_verw, DatenumwandlungServerVerwandtePatient>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete pass-through for the same table and type arguments as the update above.
        /// </summary>
        public bool LoescheVerwandtePatient(AustauschPsqlVerwandtePatient austauschPsql,
            ref diab_verwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz
                <diab_verwDBO, DatenbankTabelleVerwandtePatient, diab_verwDTO, diab_verw, DatenumwandlungServerVerwandtePatient>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Insert pass-through returning the accessor's int.
        /// </summary>
        public int LegeDatensatzAnVerwandtePatient(AustauschPsqlVerwandtePatient austauschPsql,
            ref diab_verwDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn
                <diab_verwDBO, DatenbankTabelleVerwandtePatient, diab_verwDTO, diab_verw, DatenumwandlungServerVerwandtePatient>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Only verw_nr is compared, against Parameter1, so this lookup needs a single filter value
        /// and ignores any other Parameter fields.
        /// </summary>
        public verw_stammDTO HoleVerwandteStamm(AustauschPsqlVerwandteStamm austauschPsqlFilter)
		{
			Func<verw_stamm, bool> suchFunktion =
				  x => x.verw_nr == austauschPsqlFilter.Parameter1;
			return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank
					<verw_stammDBO, DatenbankTabelleVerwandteStamm, verw_stammDTO, verw_stamm, DatenumwandlungServerVerwandteStamm>
					(austauschPsqlFilter.InformationenDatenbank, null, suchFunktion);
		}

		/// <summary>
		/// Lists the relative master records without a predicate.
		/// </summary>
		public IList<verw_stammDTO> HoleListeVerwandteStamm(AustauschPsqlVerwandteStamm austauschPsql)
		{
			return this.zugriffTabellenPatientendaten.LadeListeDatensaetze
					<verw_stammDBO, DatenbankTabelleVerwandteStamm, verw_stammDTO, verw_stamm, DatenumwandlungServerVerwandteStamm>
					(austauschPsql.InformationenDatenbank);
		}

		/// <summary>
		/// Update pass-through for the relative master table.
		/// </summary>
		public bool AktualisiereVerwandteStamm(AustauschPsqlVerwandteStamm austauschPsql,
            ref verw_stammDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz
                <verw_stammDBO, DatenbankTabelleVerwandteStamm, verw_stammDTO, verw_stamm, DatenumwandlungServerVerwandteStamm>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Delete pass-through for the relative master table.
        /// </summary>
        public bool LoescheVerwandteStamm(AustauschPsqlVerwandteStamm austauschPsql,
            ref verw_stammDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LoescheDatensatz
                <verw_stammDBO, DatenbankTabelleVerwandteStamm, verw_stammDTO, verw_stamm, DatenumwandlungServerVerwandteStamm>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Insert pass-through for the relative master table.
        /// </summary>
        public int LegeDatensatzAnVerwandteStamm(AustauschPsqlVerwandteStamm austauschPsql,
            ref verw_stammDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.LegeDatensatzAn
                <verw_stammDBO, DatenbankTabelleVerwandteStamm, verw_stammDTO, verw_stamm, DatenumwandlungServerVerwandteStamm>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Keys on auf_dat (Parameter1) and verw_nr (Parameter2), using the relative's number where
        /// the patient history lookup uses pat_nr.
        /// </summary>
        public verw_verlaufDTO HoleVerwandteVerlauf(AustauschPsqlVerwandteVerlauf austauschPsqlFilter)
		{
			Func<verw_verlauf, bool> suchFunktion =
				  x => x.auf_dat == austauschPsqlFilter.Parameter1 && x.verw_nr == austauschPsqlFilter.Parameter2;
			return this.zugriffTabellenPatientendaten.LadeDatensatzDatenbank
					<verw_verlaufDBO, DatenbankTabelleVerwandteVerlauf, verw_verlaufDTO, verw_verlauf, DatenumwandlungServerVerwandteVerlauf>
					(austauschPsqlFilter.InformationenDatenbank, null, suchFunktion);
		}

		/// <summary>
		/// Lists relative history records without a predicate.
		/// </summary>
		public IList<verw_verlaufDTO> HoleListeVerwandteVerlauf(AustauschPsqlVerwandteVerlauf austauschPsql)
		{
			return this.zugriffTabellenPatientendaten.LadeListeDatensaetze
					<verw_verlaufDBO, DatenbankTabelleVerwandteVerlauf, verw_verlaufDTO, verw_verlauf, DatenumwandlungServerVerwandteVerlauf>
					(austauschPsql.InformationenDatenbank);
		}

		/// <summary>
		/// Update pass-through for relative history. As in every method here, datensatz and message
		/// are passed by ref so the accessor's changes reach the caller.
		/// </summary>
		public bool AktualisiereVerwandteVerlauf(AustauschPsqlVerwandteVerlauf austauschPsql,
            ref verw_verlaufDTO datensatz, ref string message)
        {
            return this.zugriffTabellenPatientendaten.AktualisiereDatensatz
                <verw_verlaufDBO, DatenbankTabelleVerwandteVerlauf, verw_verlaufDTO, verw_verlauf, DatenumwandlungServerVerwandteVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
	}
}
