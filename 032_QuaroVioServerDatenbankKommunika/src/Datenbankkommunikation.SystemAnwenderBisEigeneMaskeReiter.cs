using System.Collections.Generic;

using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.System;
using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;


namespace QuaroVio.Server.Datenbank.Kommunikation
{
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {

        /// <summary>
        /// Löscht einen Datensatz verw_verlauf.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheVerwandteVerlauf(AustauschPsqlVerwandteVerlauf austauschPsql, ref verw_verlaufDTO datensatz, ref string message)
        {
            // This call goes through zugriffTabellenPatientendaten, not zugriffTabellenSystem,
            // because verw_verlauf belongs to the patient data tables. A new patient data table
            // must use the same access object. The five type arguments always come in the order
            // DBO, table class, DTO, entity, converter, and all five must belong to the same
            // table.
            return zugriffTabellenPatientendaten.LoescheDatensatz
                <verw_verlaufDBO, DatenbankTabelleVerwandteVerlauf, verw_verlaufDTO, verw_verlauf, DatenumwandlungServerVerwandteVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }
        

        /// <summary>
        /// Speichert den Datensatz verw_verlauf in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnVerwandteVerlauf(AustauschPsqlVerwandteVerlauf austauschPsql, ref verw_verlaufDTO datensatz, ref string message)
        {
            // The record is passed by ref so the caller gets back the stored record, including the
            // primary keys assigned while it is created. A caller must read the keys from the
            // returned datensatz, not from the object it sent.
            return zugriffTabellenPatientendaten.LegeDatensatzAn
                <verw_verlaufDBO, DatenbankTabelleVerwandteVerlauf, verw_verlaufDTO, verw_verlauf, DatenumwandlungServerVerwandteVerlauf>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #region System

        #region Anwender

        /// <summary>
        /// Liest einen Datensatz anwender.
        /// </summary>
        /// <param name="austauschPsqlFilter">Austauschklasse für auslesen
        /// - hier im Feld Parameter1 die id von anwender angegeben.
        /// (Filter für Zusatzfeldinhalt wird hier ignoriert.)</param>
        /// <returns>Datensatz anwender oder leeren Klassenwert.</returns>
        public loginDTO HoleAnwender(AustauschPsqlAnwender austauschPsqlFilter)
        {
            // The second argument is null and the lambda does the filtering, so only the row whose
            // id equals Parameter1 is matched. Any other filter in the exchange object plays no
            // part in this lookup.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <loginDBO, DatenbankTabelleAnwender, loginDTO, login, DatenumwandlungServerAnwender>(
                austauschPsqlFilter.InformationenDatenbank,
                null,
                x => x.id == austauschPsqlFilter.Parameter1);
        }


        /// <summary>
        /// Liest die Liste der Datensätze anwender 
        /// gefiltert nach Zusatzinformationen.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für auslesen.</param>
        /// <returns>Liste der Datensätze oder null.</returns>
        public IList<loginDTO> HoleListeAnwender(AustauschPsqlAnwender austauschPsql)
        {
            // Only InformationenDatenbank is passed on, so the list is not narrowed by Parameter1.
            // Any narrowing has to come from the database information itself.
            return zugriffTabellenSystem.LadeListeDatensaetze
                <loginDBO, DatenbankTabelleAnwender, loginDTO, login, DatenumwandlungServerAnwender>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Aktualisiert einen Datensatz anwender in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Aktualisieren
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu aktualisierender Datensatz.</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>true bei Erfolg, false bei Fehler.</returns>
        public bool AktualisiereAnwender(AustauschPsqlAnwender austauschPsql, ref loginDTO datensatz, ref string message)
        {
            // The converter type argument turns the DTO into the stored form and back. Pairing
            // loginDTO with a converter for another table would mix up the record types.
            return zugriffTabellenSystem.AktualisiereDatensatz
                <loginDBO, DatenbankTabelleAnwender, loginDTO, login, DatenumwandlungServerAnwender>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Löscht einen Datensatz anwender.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen 
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheAnwender(AustauschPsqlAnwender austauschPsql, ref loginDTO datensatz, ref string message)
        {
            // The deleted record comes back through the ref parameter. The doc comment above says
            // it stays unchanged on failure, so callers should check the bool before they use
            // datensatz.
            return zugriffTabellenSystem.LoescheDatensatz
                <loginDBO, DatenbankTabelleAnwender, loginDTO, login, DatenumwandlungServerAnwender>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Speichert den Datensatz anwender in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnAnwender(AustauschPsqlAnwender austauschPsql, ref loginDTO datensatz, ref string message)
        {
            // The int result is the value LegeDatensatzAn gives back; the doc comment above treats
            // 0 as failure. Callers must check it rather than assume the insert worked.
            return zugriffTabellenSystem.LegeDatensatzAn
                <loginDBO, DatenbankTabelleAnwender, loginDTO, login, DatenumwandlungServerAnwender>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion

        #region BdtKennung

        /// <summary>
        /// Liest einen Datensatz import_bdtverl.
        /// </summary>
        /// <param name="austauschPsqlFilter">Austauschklasse für auslesen
        /// - hier im Feld Parameter1 die id von import_bdtverl angegeben.
        /// (Filter für Zusatzfeldinhalt wird hier ignoriert.)</param>
        /// <returns>Datensatz import_bdtverl oder leeren Klassenwert.</returns>
        public import_bdtverlDTO HoleBdtKennung(AustauschPsqlBdtKennung austauschPsqlFilter)
        {
            // The key column here is bdt_id, not id. If Parameter1 is meant as another column's
            // value, no row will match.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <import_bdtverlDBO, DatenbankTabelleBdtKennung, import_bdtverlDTO, import_bdtverl, DatenumwandlungServerBdtKennung>(
                austauschPsqlFilter.InformationenDatenbank,
                null,
                x => x.bdt_id == austauschPsqlFilter.Parameter1);
        }


        /// <summary>
        /// Liest die Liste der Datensätze import_bdtverl 
        /// gefiltert nach Zusatzinformationen.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für auslesen.</param>
        /// <returns>Liste der Datensätze oder null.</returns>
        public IList<import_bdtverlDTO> HoleListeBdtKennung(AustauschPsqlBdtKennung austauschPsql)
        {
            // This returns the whole import_bdtverl list for the given database information.
            // Parameter1 is ignored here.
            return zugriffTabellenSystem.LadeListeDatensaetze
                <import_bdtverlDBO, DatenbankTabelleBdtKennung, import_bdtverlDTO, import_bdtverl, DatenumwandlungServerBdtKennung>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Aktualisiert einen Datensatz import_bdtverl in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Aktualisieren
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu aktualisierender Datensatz.</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>true bei Erfolg, false bei Fehler.</returns>
        public bool AktualisiereBdtKennung(AustauschPsqlBdtKennung austauschPsql, ref import_bdtverlDTO datensatz, ref string message)
        {
            // The update reads only the database model from the exchange object. Which row changes
            // depends on the keys inside datensatz.
            return zugriffTabellenSystem.AktualisiereDatensatz
                <import_bdtverlDBO, DatenbankTabelleBdtKennung, import_bdtverlDTO, import_bdtverl, DatenumwandlungServerBdtKennung>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Löscht einen Datensatz import_bdtverl.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen 
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheBdtKennung(AustauschPsqlBdtKennung austauschPsql, ref import_bdtverlDTO datensatz, ref string message)
        {
            // The type arguments must match those in the other BdtKennung methods, so that the
            // record types line up with the import_bdtverl table.
            return zugriffTabellenSystem.LoescheDatensatz
                <import_bdtverlDBO, DatenbankTabelleBdtKennung, import_bdtverlDTO, import_bdtverl, DatenumwandlungServerBdtKennung>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Speichert den Datensatz import_bdtverl in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnBdtKennung(AustauschPsqlBdtKennung austauschPsql, ref import_bdtverlDTO datensatz, ref string message)
        {
            // The created record, with its new primary keys, is written back into datensatz.
            return zugriffTabellenSystem.LegeDatensatzAn
                <import_bdtverlDBO, DatenbankTabelleBdtKennung, import_bdtverlDTO, import_bdtverl, DatenumwandlungServerBdtKennung>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion

        #region Diction

        /// <summary>
        /// Liest einen Datensatz diction.
        /// </summary>
        /// <param name="austauschPsqlFilter">Austauschklasse für auslesen
        /// - hier im Feld Parameter1 die signatur von diction angegeben.
        /// (Filter für Zusatzfeldinhalt wird hier ignoriert.)</param>
        /// <returns>Datensatz diction oder leeren Klassenwert.</returns>
        public dictionDTO HoleDiction(AustauschPsqlDiction austauschPsqlFilter)
        {
            // Diction rows are looked up by the signatur column, not by a numeric id. Parameter1
            // must therefore hold the signatur value.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <dictionDBO, DatenbankTabelleDiction, dictionDTO, diction, DatenumwandlungServerDiction>(
                austauschPsqlFilter.InformationenDatenbank,
                null,
                x => x.signatur == austauschPsqlFilter.Parameter1);
        }


        /// <summary>
        /// Liest die Liste der Datensätze diction 
        /// gefiltert nach Zusatzinformationen.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für auslesen.</param>
        /// <returns>Liste der Datensätze oder null.</returns>
        public IList<dictionDTO> HoleListeDiction(AustauschPsqlDiction austauschPsql)
        {
            // Only the database information is passed on. No signatur filter is applied to the
            // list.
            return zugriffTabellenSystem.LadeListeDatensaetze
                <dictionDBO, DatenbankTabelleDiction, dictionDTO, diction, DatenumwandlungServerDiction>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Aktualisiert einen Datensatz diction in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Aktualisieren
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu aktualisierender Datensatz.</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>true bei Erfolg, false bei Fehler.</returns>
        public bool AktualisiereDiction(AustauschPsqlDiction austauschPsql, ref dictionDTO datensatz, ref string message)
        {
            // This is the same update path as the other tables. Only the diction type arguments
            // differ, and they must stay consistent across all five diction methods.
            return zugriffTabellenSystem.AktualisiereDatensatz
                <dictionDBO, DatenbankTabelleDiction, dictionDTO, diction, DatenumwandlungServerDiction>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Löscht einen Datensatz diction.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen 
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheDiction(AustauschPsqlDiction austauschPsql, ref dictionDTO datensatz, ref string message)
        {
            // The result of the delete comes back through both the bool and the ref datensatz.
            return zugriffTabellenSystem.LoescheDatensatz
                <dictionDBO, DatenbankTabelleDiction, dictionDTO, diction, DatenumwandlungServerDiction>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Speichert den Datensatz diction in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnDiction(AustauschPsqlDiction austauschPsql, ref dictionDTO datensatz, ref string message)
        {
            // The primary keys assigned on insert come back in datensatz.
            return zugriffTabellenSystem.LegeDatensatzAn
                <dictionDBO, DatenbankTabelleDiction, dictionDTO, diction, DatenumwandlungServerDiction>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion

        #region EigeneMaske

        /// <summary>
        /// Liest einen Datensatz em_tabdef.
        /// </summary>
        /// <param name="austauschPsqlFilter">Austauschklasse für auslesen
        /// - hier im Feld Parameter1 die id von em_tabdef angegeben.
        /// (Filter für Zusatzfeldinhalt wird hier ignoriert.)</param>
        /// <returns>Datensatz em_tabdef oder leeren Klassenwert.</returns>
        public em_tabdefDTO HoleEigeneMaske(AustauschPsqlEigeneMaske austauschPsqlFilter)
        {
            // Custom form definitions are matched on em_id against Parameter1.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <em_tabdefDBO, DatenbankTabelleEigeneMaske, em_tabdefDTO, em_tabdef, DatenumwandlungServerEigeneMaske>(
                austauschPsqlFilter.InformationenDatenbank,
                null,
                x => x.em_id == austauschPsqlFilter.Parameter1);
        }


        /// <summary>
        /// Liest die Liste der Datensätze em_tabdef 
        /// gefiltert nach Zusatzinformationen.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für auslesen.</param>
        /// <returns>Liste der Datensätze oder null.</returns>
        public IList<em_tabdefDTO> HoleListeEigeneMaske(AustauschPsqlEigeneMaske austauschPsql)
        {
            // This returns the em_tabdef list for the database information, with no per-key
            // filter.
            return zugriffTabellenSystem.LadeListeDatensaetze
                <em_tabdefDBO, DatenbankTabelleEigeneMaske, em_tabdefDTO, em_tabdef, DatenumwandlungServerEigeneMaske>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Aktualisiert einen Datensatz em_tabdef in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Aktualisieren
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu aktualisierender Datensatz.</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>true bei Erfolg, false bei Fehler.</returns>
        public bool AktualisiereEigeneMaske(AustauschPsqlEigeneMaske austauschPsql, ref em_tabdefDTO datensatz, ref string message)
        {
            // The update sends the em_tabdef DTO through DatenumwandlungServerEigeneMaske. Keep
            // this converter paired with em_tabdef.
            return zugriffTabellenSystem.AktualisiereDatensatz
                <em_tabdefDBO, DatenbankTabelleEigeneMaske, em_tabdefDTO, em_tabdef, DatenumwandlungServerEigeneMaske>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Löscht einen Datensatz em_tabdef.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen 
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheEigeneMaske(AustauschPsqlEigeneMaske austauschPsql, ref em_tabdefDTO datensatz, ref string message)
        {
            // This deletes an em_tabdef row through the system table access.
            return zugriffTabellenSystem.LoescheDatensatz
                <em_tabdefDBO, DatenbankTabelleEigeneMaske, em_tabdefDTO, em_tabdef, DatenumwandlungServerEigeneMaske>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Speichert den Datensatz em_tabdef in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnEigeneMaske(AustauschPsqlEigeneMaske austauschPsql, ref em_tabdefDTO datensatz, ref string message)
        {
            // The new form definition returns in datensatz together with its primary keys.
            return zugriffTabellenSystem.LegeDatensatzAn
                <em_tabdefDBO, DatenbankTabelleEigeneMaske, em_tabdefDTO, em_tabdef, DatenumwandlungServerEigeneMaske>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion

        #region EigeneMaskeReiter

        /// <summary>
        /// Liest einen Datensatz em_reiterdef.
        /// </summary>
        /// <param name="austauschPsqlFilter">Austauschklasse für auslesen
        /// - hier im Feld Parameter1 die id von em_reiterdef angegeben.
        /// (Filter für Zusatzfeldinhalt wird hier ignoriert.)</param>
        /// <returns>Datensatz em_reiterdef oder leeren Klassenwert.</returns>
        public em_reiterdefDTO HoleEigeneMaskeReiter(AustauschPsqlEigeneMaskeReiter austauschPsqlFilter)
        {
            // Form tabs are matched on emr_id, not em_id. Passing a form id here would look up the
            // wrong column.
            return zugriffTabellenSystem.LadeDatensatzDatenbank
                <em_reiterdefDBO, DatenbankTabelleEigeneMaskeReiter, em_reiterdefDTO, em_reiterdef, DatenumwandlungServerEigeneMaskeReiter>(
                austauschPsqlFilter.InformationenDatenbank,
                null,
                x => x.emr_id == austauschPsqlFilter.Parameter1);
        }


        /// <summary>
        /// Liest die Liste der Datensätze em_reiterdef 
        /// gefiltert nach Zusatzinformationen.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für auslesen.</param>
        /// <returns>Liste der Datensätze oder null.</returns>
        public IList<em_reiterdefDTO> HoleListeEigeneMaskeReiter(AustauschPsqlEigeneMaskeReiter austauschPsql)
        {
            // This lists the em_reiterdef rows for the given database information. Parameter1 is
            // unused here.
            return zugriffTabellenSystem.LadeListeDatensaetze
                <em_reiterdefDBO, DatenbankTabelleEigeneMaskeReiter, em_reiterdefDTO, em_reiterdef, DatenumwandlungServerEigeneMaskeReiter>(
                austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// Aktualisiert einen Datensatz em_reiterdef in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Aktualisieren
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu aktualisierender Datensatz.</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>true bei Erfolg, false bei Fehler.</returns>
        public bool AktualisiereEigeneMaskeReiter(AustauschPsqlEigeneMaskeReiter austauschPsql, ref em_reiterdefDTO datensatz, ref string message)
        {
            // The update sends the tab DTO through DatenumwandlungServerEigeneMaskeReiter, which
            // keeps the record types matched to em_reiterdef.
            return zugriffTabellenSystem.AktualisiereDatensatz
                <em_reiterdefDBO, DatenbankTabelleEigeneMaskeReiter, em_reiterdefDTO, em_reiterdef, DatenumwandlungServerEigeneMaskeReiter>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Löscht einen Datensatz em_reiterdef.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Löschen 
        /// - hier nur benötigt für Datenbankmodell.</param>
        /// <param name="datensatz">Zu löschender Datensatz oder Satz nach Löschen (bei Fehler unverändert).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        public bool LoescheEigeneMaskeReiter(AustauschPsqlEigeneMaskeReiter austauschPsql, ref em_reiterdefDTO datensatz, ref string message)
        {
            // This deletes a tab row. The deleted state comes back in datensatz.
            return zugriffTabellenSystem.LoescheDatensatz
                <em_reiterdefDBO, DatenbankTabelleEigeneMaskeReiter, em_reiterdefDTO, em_reiterdef, DatenumwandlungServerEigeneMaskeReiter>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }


        /// <summary>
        /// Speichert den Datensatz em_reiterdef in der Datenbank.
        /// </summary>
        /// <param name="austauschPsql">Austauschklasse für Anlegen
        /// - hier nur benötigt für Datenbankmodell und Primärschlüssel.</param>
        /// <param name="datensatz">Anzulegender Datensatz oder angelegter Datensatz (mit Pimärschlüsseln).</param>
        /// <param name="message">Wird mit Details einer eventuell auftretenden Exception gefüllt.</param>
        /// <returns>Id der Partition oder 0 bei Fehler.</returns>
        public int LegeDatensatzAnEigeneMaskeReiter(AustauschPsqlEigeneMaskeReiter austauschPsql, ref em_reiterdefDTO datensatz, ref string message)
        {
            // The created tab returns in datensatz with its assigned keys.
            return zugriffTabellenSystem.LegeDatensatzAn
                <em_reiterdefDBO, DatenbankTabelleEigeneMaskeReiter, em_reiterdefDTO, em_reiterdef, DatenumwandlungServerEigeneMaskeReiter>(
                austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion


        #endregion
    }
}
