using System;
using System.Collections.Generic;
using System.ServiceModel;
using QuaroVio.Allgemein;

using QuaroVio.Daten.Datenbank.Datenaustausch;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Verwaltung;

using QuaroVio.Daten.Datenbank.Datentransfer;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Verwaltung;

using QuaroVio.Server.Daten.Datenbank;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Verwaltung;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Verwaltung;
using QuaroVio.Server.Daten.Kommunikation.Tabellen.Patientendaten;
using QuaroVio.Server.Datenbank.Datenkontrakt;

using QuaroVio.Server.Datenbank.Kommunikation;
using QuaroVio.Server.Datenbank.Kommunikation.DatenbankzugriffLogik.Tabellen;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Verwaltung;
using QuaroVio.Server.Datenbank.Kommunikation.Datenumwandlung.Tabellen.Patientendaten;
using QuaroVio.Daten.Datenbank.Datenaustausch.kombiniert;
using QuaroVio.Daten.Datenbank.Datenaustausch.mapping;
using QuaroVio.Daten.Datenbank.Datentransfer.kombiniert;
using QuaroVio.Daten.Datenbank.Datentransfer.mapping;
using QuaroVio.Server.Daten.Datenbank.Tabellen;
using QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Haupttabelle;
using QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Haupttabelle;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle;

using QuaroVio.Server.Datenbank.Kommunikation.UmwandlungDatensatzAktionen;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Keys.Individuell;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Eingeschraenkt;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Keys.Individuell;
using QuaroVio.Server.Daten.Datenbank.DatenbankTabelle.Eingeschraenkt;
using QuaroVio.Daten.Datenbank.Datenaustausch.Exceptions;

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    /// <summary>
    /// Schnittstelle zur Datenbank
    /// </summary>
    public partial class Datenbankkommunikation : IDatenbankKommunikation
    {
        #region Methoden


        #region Patientendaten

        #region Nephropathie

        public bool AktualisiereNephropathie(AustauschPsqlNephropathie austauschPsql, ref ualbuminDTO datensatz, ref string message)
        {
            // The five type arguments fix the whole conversion chain for kidney findings:
            // ualbuminDBO, the table class, the transfer type ualbuminDTO, the entity ualbumin and
            // the server converter; changing any one of them without the others breaks the mapping
            // for this table.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<ualbuminDBO, 
                DatenbankTabelleNephropathie, 
                ualbuminDTO, 
                ualbumin, 
                DatenumwandlungServerNephropathie>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Deletion passes the record by ref together with the message, so the shared layer can
        /// hand back the record and a text to the caller; the boolean result reports whether the
        /// operation succeeded.
        /// </summary>
        public bool LoescheNephropathie(AustauschPsqlNephropathie austauschPsql, ref ualbuminDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LoescheDatensatz<ualbuminDBO, 
                DatenbankTabelleNephropathie, 
                ualbuminDTO, 
                ualbumin, 
                DatenumwandlungServerNephropathie>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// Creation returns an int rather than a bool, unlike update and delete; the record is
        /// passed by ref so the shared layer can write values back into it for the caller.
        /// </summary>
        public int LegeDatensatzAnNephropathie(AustauschPsqlNephropathie austauschPsql, ref ualbuminDTO datensatz, ref string message)
        {
            return zugriffTabellenPatientendaten.LegeDatensatzAn<ualbuminDBO, 
                DatenbankTabelleNephropathie, 
                ualbuminDTO, 
                ualbumin, 
                DatenumwandlungServerNephropathie>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        #endregion Nephropathie

        #region Neuropathie

        /// <summary>
        /// holt Datensatz aus der Datenbank
        /// </summary>
        /// <param name="austauschPsqlFilter">Filterbasis für den Datenabruf</param>
        /// <returns>Datentransferobjekt</returns>
        public neuropatDTO HoleNeuropathie(AustauschPsqlNeuropathie austauschPsqlFilter)
        {
            // The second argument is null because this section needs no special conversion filter
            // or action; the lambda is the database filter and matches on the pair of auf_dat
            // (Parameter1) and pat_nr (Parameter2), so both must be set for the intended record to
            // be found.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank < 
                neuropatDBO,
                DatenbankTabelleNeuropathie,
                neuropatDTO, 
                neuropat, 
                DatenumwandlungServerNeuropathie>(austauschPsqlFilter.InformationenDatenbank, 
                // Umwandlungsfilter und spez. Aktion, hier keine spezielle Umwandlungsfilter/Aktionen notwendig
                null,
                // Filter Datenbankzugriff
                (neuropat x) => ((x.auf_dat == austauschPsqlFilter.Parameter1) && (x.pat_nr == austauschPsqlFilter.Parameter2)));
        }

        /// <summary>
        /// holt Liste von Datensätzen aus der Datenbank
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis für holen der Liste</param>
        /// <returns>Liste von Datentransferobjekten</returns>
        public IList<neuropatDTO> HoleListeNeuropathie(AustauschPsqlNeuropathie austauschPsql)
        {
            // The list is loaded with only the database information and without any filter, so no
            // selection by patient or date is applied here.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<neuropatDBO,
                DatenbankTabelleNeuropathie,
                neuropatDTO, 
                neuropat,
                DatenumwandlungServerNeuropathie>(austauschPsql.InformationenDatenbank);
        }

        /// <summary>
        /// aktualisiert einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher aktualisiert wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool AktualisiereNeuropathie(AustauschPsqlNeuropathie austauschPsql, ref neuropatDTO datensatz, ref string message)
        {
            // Update uses only InformationenDatenbank from the exchange object; its Parameter1 and
            // Parameter2 are not read, so which record is changed is decided by the data in the
            // passed record.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<neuropatDBO, 
                DatenbankTabelleNeuropathie, neuropatDTO,
                neuropat, DatenumwandlungServerNeuropathie>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher gelöscht wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool LoescheNeuropathie(AustauschPsqlNeuropathie austauschPsql, ref neuropatDTO datensatz, ref string message)
        {
            // As with update, the exchange parameters are not used for deletion; the record passed
            // by ref determines what is removed, and the message may be overwritten with a text
            // from the shared layer.
            return zugriffTabellenPatientendaten.LoescheDatensatz<neuropatDBO, 
                DatenbankTabelleNeuropathie,
                neuropatDTO, 
                neuropat,
                DatenumwandlungServerNeuropathie>
                (austauschPsql.InformationenDatenbank, ref datensatz, ref message);
        }

        /// <summary>
        /// legt einen Datensatz an
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher angelegt wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public int LegeDatensatzAnNeuropathie(AustauschPsqlNeuropathie austauschPsql, ref neuropatDTO datensatz, ref string message)
        {
            // Returns an int from the shared layer instead of a success flag; the record and
            // message are passed by ref and may both be changed for the caller.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<neuropatDBO, 
                DatenbankTabelleNeuropathie, neuropatDTO,
                neuropat, DatenumwandlungServerNeuropathie>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        #endregion Neuropathie



        #region Notizfelder

        /// <summary>
        /// holt Datensatz aus der Datenbank
        /// </summary>
        /// <param name="austauschPsqlFilter">Filterbasis für den Datenabruf</param>
        /// <returns>Datentransferobjekt</returns>
        public patmemoDTO HoleNotizen(AustauschPsqlNotizen austauschPsqlFilter)
        {
            // Only a record whose auf_dat equals Parameter1 and whose pat_nr equals Parameter2 is
            // selected, so both parameters must be set by the caller; if either is left at its
            // default, only a record carrying that default value can match.
            System.Func<patmemo, bool> relevantDataSelectorFilter = (patmemo x) => ((x.auf_dat == austauschPsqlFilter.Parameter1) && (x.pat_nr == austauschPsqlFilter.Parameter2));

            // The filter is held in a named variable before the call; it behaves the same as the
            // inline lambdas of the other sections and is evaluated by the data-access layer
            // against patmemo rows.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<patmemoDBO,
                DatenbankTabelleNotizen,
                patmemoDTO,
                patmemo,
                DatenumwandlungServerNotizen>(austauschPsqlFilter.InformationenDatenbank, 
                
                // Umwandlungsfilter und spez. Aktion, hier keine spezielle Umwandlungsfilter/Aktionen notwendig
                null,
                
                // Filter Datenbankzugriff
                relevantDataSelectorFilter);

        }

        /// <summary>
        /// holt Liste von Datensätzen aus der Datenbank
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis für holen der Liste</param>
        /// <returns>Liste von Datentransferobjekten</returns>
        public IList<patmemoDTO> HoleListeNotizen(AustauschPsqlNotizen austauschPsql)
        {
            // No filter is passed, so the list is not narrowed by patient or date in this method.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<patmemoDBO,
                DatenbankTabelleNotizen,
                patmemoDTO,
                patmemo,
                DatenumwandlungServerNotizen>(austauschPsql.InformationenDatenbank);

        }

        /// <summary>
        /// aktualisiert einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher aktualisiert wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool AktualisiereNotizen(AustauschPsqlNotizen austauschPsql, ref patmemoDTO datensatz, ref string message)
        {
            // Only the database information from the exchange object is forwarded; the record
            // passed by ref decides which note entry is updated.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<patmemoDBO, 
                DatenbankTabelleNotizen, patmemoDTO,
                patmemo, DatenumwandlungServerNotizen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher gelöscht wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool LoescheNotizen(AustauschPsqlNotizen austauschPsql, ref patmemoDTO datensatz, ref string message)
        {
            // Parameter1 and Parameter2 are ignored on deletion; the note record passed by ref
            // determines the row.
            return zugriffTabellenPatientendaten.LoescheDatensatz<patmemoDBO, 
                DatenbankTabelleNotizen, patmemoDTO,
                patmemo, DatenumwandlungServerNotizen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// legt einen Datensatz an
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher angelegt wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public int LegeDatensatzAnNotizen(AustauschPsqlNotizen austauschPsql, ref patmemoDTO datensatz, ref string message)
        {
            // Creating a note returns an int from the shared layer, and the note record passed by
            // ref may be changed by it.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<patmemoDBO, 
                DatenbankTabelleNotizen, patmemoDTO,
                patmemo, DatenumwandlungServerNotizen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        #endregion Notizfelder

        #region Patientenzahlen

        /// <summary>
        /// holt Datensatz aus der Datenbank
        /// </summary>
        /// <param name="austauschPsqlFilter">Filterbasis für den Datenabruf</param>
        /// <returns>Datentransferobjekt</returns>
        public pat_zahlenDTO HolePatientenzahlen(AustauschPsqlPatientenzahlen austauschPsqlFilter)
        {
            // Unlike the other record sections, patient counts are selected by pz_id alone,
            // compared with Parameter1; Parameter2 plays no part here, so a caller that fills only
            // Parameter2 selects nothing useful.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank < 
                pat_zahlenDBO,
                DatenbankTabellePatientenzahlen,
                pat_zahlenDTO, 
                pat_zahlen, 
                DatenumwandlungServerPatientenzahlen>(austauschPsqlFilter.InformationenDatenbank, 
                // Umwandlungsfilter und spez. Aktion, hier keine spezielle Umwandlungsfilter/Aktionen notwendig
                null,
                // Filter Datenbankzugriff
                (pat_zahlen x) => (x.pz_id == austauschPsqlFilter.Parameter1));

        }

        /// <summary>
        /// holt Liste von Datensätzen aus der Datenbank
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis für holen der Liste</param>
        /// <returns>Liste von Datentransferobjekten</returns>
        public IList<pat_zahlenDTO> HoleListePatientenzahlen(AustauschPsqlPatientenzahlen austauschPsql)
        {
            // The list of patient counts is loaded without any filter on pz_id.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<pat_zahlenDBO, 
                DatenbankTabellePatientenzahlen,
                pat_zahlenDTO, 
                pat_zahlen,
                DatenumwandlungServerPatientenzahlen>(austauschPsql.InformationenDatenbank);

        }

        /// <summary>
        /// aktualisiert einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher aktualisiert wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool AktualisierePatientenzahlen(AustauschPsqlPatientenzahlen austauschPsql, ref pat_zahlenDTO datensatz, ref string message)
        {
            // The type arguments must stay consistent across pat_zahlenDBO, the table class,
            // pat_zahlenDTO, pat_zahlen and the converter, since the shared layer converts between
            // them for this table.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<pat_zahlenDBO, 
                DatenbankTabellePatientenzahlen, pat_zahlenDTO, 
                pat_zahlen, DatenumwandlungServerPatientenzahlen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher gelöscht wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool LoeschePatientenzahlen(AustauschPsqlPatientenzahlen austauschPsql, ref pat_zahlenDTO datensatz, ref string message)
        {
            // Deletion is decided by the passed record, not by Parameter1, although reading
            // selects by pz_id from Parameter1.
            return zugriffTabellenPatientendaten.LoescheDatensatz<pat_zahlenDBO, 
                DatenbankTabellePatientenzahlen, pat_zahlenDTO, 
                pat_zahlen, DatenumwandlungServerPatientenzahlen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// legt einen Datensatz an
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher angelegt wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public int LegeDatensatzAnPatientenzahlen(AustauschPsqlPatientenzahlen austauschPsql, ref pat_zahlenDTO datensatz, ref string message)
        {
            // Returns an int from the shared layer for the new patient count record, which is
            // passed by ref and may be changed.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<pat_zahlenDBO, 
                DatenbankTabellePatientenzahlen, pat_zahlenDTO,
                pat_zahlen, DatenumwandlungServerPatientenzahlen>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// holt Datensatz aus der Datenbank
        /// </summary>
        /// <param name="austauschPsqlFilter">Filterbasis für den Datenabruf</param>
        /// <returns>Datentransferobjekt</returns>
        public mitbetrDTO HolePsychologischPsychiatrischeMitbetreuung(AustauschPsqlPsychologischPsychiatrischeMitbetreuung austauschPsqlFilter)
        {
            // Selection uses the same auf_dat and pat_nr pair as the nerve findings and notes,
            // taken from Parameter1 and Parameter2; no conversion filter is passed, so the record
            // goes through the standard conversion only.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<mitbetrDBO,
                DatenbankTabellePsychologischPsychiatrischeMitbetreuung,
                mitbetrDTO,
                mitbetr,
                DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung>(austauschPsqlFilter.InformationenDatenbank, 
                // Umwandlungsfilter und spez. Aktion, hier keine spezielle Umwandlungsfilter/Aktionen notwendig
                null,
                // Filter Datenbankzugriff
                (mitbetr x) => ((x.auf_dat == austauschPsqlFilter.Parameter1) && (x.pat_nr == austauschPsqlFilter.Parameter2)));
        }

        /// <summary>
        /// holt Liste von Datensätzen aus der Datenbank
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis für holen der Liste</param>
        /// <returns>Liste von Datentransferobjekten</returns>
        public IList<mitbetrDTO> HoleListePsychologischPsychiatrischeMitbetreuung(AustauschPsqlPsychologischPsychiatrischeMitbetreuung austauschPsql)
        {
            // The co-care list is loaded without a filter on auf_dat or pat_nr.
            return zugriffTabellenPatientendaten.LadeListeDatensaetze<mitbetrDBO,
                DatenbankTabellePsychologischPsychiatrischeMitbetreuung,
                mitbetrDTO,
                mitbetr,
                DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung>(austauschPsql.InformationenDatenbank);

        }

        /// <summary>
        /// aktualisiert einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher aktualisiert wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool AktualisierePsychologischPsychiatrischeMitbetreuung(AustauschPsqlPsychologischPsychiatrischeMitbetreuung austauschPsql, ref mitbetrDTO datensatz, ref string message)
        {
            // Update forwards only the database information; the co-care record passed by ref
            // decides which row is changed.
            return zugriffTabellenPatientendaten.AktualisiereDatensatz<mitbetrDBO, DatenbankTabellePsychologischPsychiatrischeMitbetreuung, 
                mitbetrDTO, 
                mitbetr, DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// löscht einen Datensatz
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher gelöscht wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public bool LoeschePsychologischPsychiatrischeMitbetreuung(AustauschPsqlPsychologischPsychiatrischeMitbetreuung austauschPsql, ref mitbetrDTO datensatz, ref string message)
        {
            // Deletion ignores the exchange parameters; the co-care record passed by ref
            // determines the row.
            return zugriffTabellenPatientendaten.LoescheDatensatz<mitbetrDBO, 
                DatenbankTabellePsychologischPsychiatrischeMitbetreuung, 
                mitbetrDTO, 
                mitbetr, DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// legt einen Datensatz an
        /// </summary>
        /// <param name="austauschPsql">Austauschbasis</param>
        /// <param name="datensatz">Datensatz welcher angelegt wird</param>
        /// <param name="message">Textnachricht</param>
        /// <returns>Zeigt ob Vorgang gelungen oder nicht</returns>
        public int LegeDatensatzAnPsychologischPsychiatrischeMitbetreuung(AustauschPsqlPsychologischPsychiatrischeMitbetreuung austauschPsql, ref mitbetrDTO datensatz, ref string message)
        {
            // Returns an int from the shared layer for the new co-care record, which is passed by
            // ref along with the message.
            return zugriffTabellenPatientendaten.LegeDatensatzAn<mitbetrDBO, 
                DatenbankTabellePsychologischPsychiatrischeMitbetreuung, mitbetrDTO,
                mitbetr, DatenumwandlungServerPsychologischPsychiatrischeMitbetreuung>(
                austauschPsql.InformationenDatenbank, 
                ref datensatz, 
                ref message);
        }

        /// <summary>
        /// holt Datensatz aus der Datenbank
        /// </summary>
        /// <param name="austauschPsqlFilter">Filterbasis für den Datenabruf</param>
        /// <returns>Datentransferobjekt</returns>
        public psychsozDTO HolePsychosozialesUmfeld(AustauschPsqlPsychosozialesUmfeld austauschPsqlFilter)
        {
            // The psychosocial environment is also selected by auf_dat (Parameter1) and pat_nr
            // (Parameter2) with no conversion filter; this section offers only a single read here,
            // with no list, update, delete or create method in this region.
            return zugriffTabellenPatientendaten.LadeDatensatzDatenbank<psychsozDBO,
                DatenbankTabellePsychosozialesUmfeld,
                psychsozDTO,
                psychsoz,
                DatenumwandlungServerPsychosozialesUmfeld>(austauschPsqlFilter.InformationenDatenbank, 
                // Umwandlungsfilter und spez. Aktion, hier keine spezielle Umwandlungsfilter/Aktionen notwendig
                null,
                // Filter Datenbankzugriff
                (psychsoz x) => ((x.auf_dat == austauschPsqlFilter.Parameter1) && (x.pat_nr == austauschPsqlFilter.Parameter2)));
        }

        #endregion Patientenzahlen

        #endregion Patientendaten



        #endregion Methoden
    }
}
