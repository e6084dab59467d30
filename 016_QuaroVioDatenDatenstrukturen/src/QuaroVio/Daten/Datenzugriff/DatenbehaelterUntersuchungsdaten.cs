using System;
using System.Collections.Generic;
using System.Reflection;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Daten.Datenzugriff
{
    /// <summary>
    /// Hilfsklasse fuer den Zugriff auf die Datenbank fuer die verschiedenen Untersuchungsdaten
    /// </summary>
    public class DatenbehaelterUntersuchungsdaten
    {
        /// <summary>
        /// prueft, ob ein entsprechender Datensatz vorhanden ist
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <returns>TRUE/FALSE</returns>
        public static bool istDatensatzVorhanden<T, U>(int patNum, DateTime datum) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // An empty extra condition means the check is by patient and date only.
            return istDatensatzVorhanden<T, U>(patNum, datum, string.Empty);
        }

        /// <summary>
        /// prueft, ob ein entsprechender Datensatz vorhanden ist
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="cWhere">zusätzliche Sql-Where-Bedingungen</param>
        public static bool istDatensatzVorhanden<T, U>(int patNum, DateTime datum, string cWhere) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // The table comes from U's static table field by reflection. Pass a table name to the
            // next overload to check a different table.
            return istDatensatzVorhanden<T, U>(patNum, datum, cWhere, holeTabelle<U>());
        }

        /// <summary>
        /// prueft, ob ein entsprechender Datensatz vorhanden ist
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="cWhere">zusätzliche Sql-Where-Bedingungen</param>
        /// <param name="tab">die zu pruefende Datenbanktabelle</param>
        public static bool istDatensatzVorhanden<T, U>(int patNum, DateTime datum, string cWhere, string tab) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // Defaults to false so that the error path returns "not present".
            bool blnErg = false;
            try
            {
                DatenbehaelterDBF<T, U> daten = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "pruefedatensatzvorhanden",
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = tab,
                    kriterium = string.Empty,
                    patient = patNum,
                    termin = datum,
                    datenFilter = cWhere
                };
                // On any exception the error is reported and false is returned, so "not found" and
                // "query failed" look the same to the caller.
                blnErg = daten.istDatensatzVorhanden();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return blnErg;
        }

        /// <summary>
        /// prueft, ob ein entsprechender Datensatz vorhanden ist
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <returns>TRUE/FALSE</returns>
        public static bool IstDatensatzVorhanden<T, U>(int patNum) where T : List<U> where U : BasisEingabeDatum
        {
            // An empty filter means the check is by patient only.
            return IstDatensatzVorhanden<T, U>(patNum, string.Empty);
        }

        /// <summary>
        /// prueft, ob ein entsprechender Datensatz vorhanden ist
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="kriterium">filter</param>
        /// <returns>TRUE/FALSE</returns>
        public static bool IstDatensatzVorhanden<T, U>(int patNum, string kriterium) where T : List<U> where U : BasisEingabeDatum
        {
            // This overload is for types derived from BasisEingabeDatum and checks by patient
            // only, with no date.
            bool blnErg = false;
            try
            {
                DatenbehaelterDBF<T, U> daten = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "pruefedatensatzvorhanden",
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    kriterium = string.Empty,
                    patient = patNum,
                    datenFilter = kriterium
                };
                blnErg = daten.istDatensatzVorhanden();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return blnErg;
        }

        /// <summary>
        /// laedt einen bestimmten Untersuchungsdatensatz zu einem Patienten ( z.B. Laborwerte)
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static U ladeDatensatz<T, U>(int patNum, DateTime datum) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // An empty path means the container's default data location is used.
            return ladeDatensatz<T, U>(patNum, datum, string.Empty);
        }

        /// <summary>
        /// laedt einen bestimmten Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static U ladeDatensatz<T, U>(int patNum, DateTime datum, string pfad) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // "datenzugriff" is the default read procedure in this class.
            return ladeDatensatz<T, U>(patNum, datum, pfad, "datenzugriff");
        }

        /// <summary>
        /// laedt einen bestimmten Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezProzedur">spezielle Zugriffsprozedur</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static U ladeDatensatz<T, U>(int patNum, DateTime datum, string pfad, string bezProzedur) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // An empty filter leaves the choice of record to the procedure.
            return ladeDatensatz<T, U>(patNum, datum, pfad, bezProzedur, string.Empty);
        }

        /// <summary>
        /// laedt einen bestimmten Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezProzedur">spezielle Zugriffsprozedur</param>
        /// <param name="filter">spezielles Merkmal, welcher Datensatz zu lesen ist, z.b. der letzte</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static U ladeDatensatz<T, U>(int patNum, DateTime datum, string pfad, string bezProzedur, string filter) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // Stays default(U), null for reference types, when the read fails. Callers must expect
            // null.
            U daten = default(U);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    kriterium = string.Empty,
                    datenFilter = filter,
                    patient = patNum,
                    termin = datum
                };
                daten = erg.ladeDatensatz();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return daten;
        }

        /// <summary>
        /// laedt einen bestimmten Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezProzedur">spezielle Zugriffsprozedur</param>
        /// <param name="filter">spezielles Merkmal, welcher Datensatz zu lesen ist, z.b. der letzte</param>
        /// <param name="sonstige1">Merkmal3 fuer das Vergleichsdatum lb_inr</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static U ladeDatensatz<T, U>(int patNum, DateTime datum, string pfad, string bezProzedur, string filter, DateTime sonstige1) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            U daten = default(U);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    kriterium = string.Empty,
                    datenFilter = filter,
                    patient = patNum,
                    termin = datum,
                    sonstige1 = Umrechner.holeDatumFormatDeutsch(sonstige1)
                };
                daten = erg.ladeDatensatz();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return daten;
        }

        /// <summary>
        /// laedt fuer die Untersuchungszeitpunktliste ohne Kriterium
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <returns>Liste der verfuegbaren Eingabetermine</returns>
        public static T ladeDatensatzListe<T, U>(int patNum, DateTime datum)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {
            // Empty criterion, path and date name mean the default filters of the "datenzugriff"
            // procedure apply.
            return ladeDatensatzListe<T, U>(patNum, datum, "", "","");
        }

        /// <summary>
        /// laedt fuer die Untersuchungszeitpunktliste mit Kriterium
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <returns>Liste der verfuegbaren Eingabetermine</returns>
        public static T ladeDatensatzListe<T, U>(int patNum, DateTime datum, string kriterium)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {
            return ladeDatensatzListe<T, U>(patNum, datum, kriterium, "", "");
        }

        /// <summary>
        /// laedt fuer die Untersuchungszeitpunktliste
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <param name="pfad">der spezielle Datenpfad</param>
        /// <param name="bezDatum">Bezeichnung des Datumsfilters</param>
        /// <returns>Liste der verfuegbaren Eingabetermine</returns>
        public static T ladeDatensatzListe<T, U>(int patNum, DateTime datum, string kriterium, string pfad, string bezDatum)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {
            // "datenzugriff" is the default procedure for these list loads.
            return ladeDatensatzListe<T, U>(patNum, datum, kriterium, pfad, bezDatum, "datenzugriff");
        }

        /// <summary>
        /// laedt fuer die Untersuchungszeitpunktliste
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <param name="pfad">spezielle Pfadangabe</param>
        /// <param name="bezDatum">Bezeichnung des Datumfeldes, welches zu lesen ist, z.b. original oder aktuell</param>
        /// <param name="bezProzedur">zu aufzurufende vfp-Prozedur</param>
        /// <returns></returns>
        public static T ladeDatensatzListe<T, U>(int patNum, DateTime datum, string kriterium, string pfad, string bezDatum, string bezProzedur)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {
            // Stays default(T), which is null for a list, after an exception, not an empty list.
            // Callers must check for null.
            T daten = default(T);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    kriterium = kriterium,
                    patient = patNum,
                    termin = datum,
                    bezeichnungDatum = bezDatum
                };
                daten = erg.ladeListe();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }

            return daten;
        }

        /// <summary>
        /// laedt die Untersuchungsegebnisse ohne bestimmtes Datum - zb fuer Labortabelle
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="prozedur">bestimmte Prozedur, z.b. "labortabelle"</param>
        /// <returns>die Untersuchungsdaten in Tabellenform - im PatMaster bekannt</returns>
        public static T ladeDatensatzListe<T, U>(int patNum, string prozedur) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // No path, criterion or date is set here; the procedure selects all records of the
            // patient.
            T daten = default(T);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = prozedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    patient = patNum
                };
                daten = erg.ladeListe();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }

            return daten;
        }

        /// <summary>
        /// laedt einen Untersuchungsdatensatz und den Analyse-Datensatz zu dem entsprechenden Termin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="stamm">die Stammdaten des entsprechenden Patienten</param>
        /// <param name="datum">das geforderte Untersuchungsdatum</param>
        /// <param name="signatur">die aktuelle Signatur</param>
        /// <returns>den entsprechenden Datensatz incl. passendem Analysedatensatz</returns>
        public static U ladeDatensatzMitErgebnis<T, U>(Stamm stamm, DateTime datum, Signatur signatur) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // "datenzugriff" is the default read procedure for these loads.
            return ladeDatensatzMitErgebnis<T, U>(stamm, datum, signatur, "datenzugriff");
        }

        /// <summary>
        /// laedt einen Untersuchungsdatensatz und den Analyse-Datensatz zu dem entsprechenden Termin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="stamm">die Stammdaten des entsprechenden Patienten</param>
        /// <param name="datum">das geforderte Untersuchungsdatum</param>
        /// <param name="signatur">die aktuelle Signatur</param>
        /// <param name="prozedurDatenzugriff">spezielle Zugriffsprozedur</param>
        /// <returns>den entsprechenden Datensatz incl. passendem Analysedatensatz</returns>
        public static U ladeDatensatzMitErgebnis<T, U>(Stamm stamm, DateTime datum, Signatur signatur,string prozedurDatenzugriff)
            where T : List<U>
            where U : BasisUntersuchungsdatenPatient
        {
            // The data path is always string.Empty here, so ladeDatensatz falls back to whatever
            // the container does with an empty directory. The result may be default(U) after a
            // failed read, and it is passed on to ladeDatensatzFuerBearbeitung anyway.
            U daten = ladeDatensatz<T, U>(stamm.patnummer, datum,string.Empty, prozedurDatenzugriff);
            // The loaded record and the appointment context are combined here into the record to
            // be edited, together with the analysis record that belongs to it.
            return BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<U>(daten, stamm, datum, signatur);
        }

        /// <summary>
        /// laedt alle Untersuchungsdaten fuer einen Patienten
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="stamm">die Stammdaten des entsprechenden Patienten</param>
        /// <param name="pfad">der zu benutzende Datenpfad</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static List<BasisUntersuchungsdatenPatient> untersuchungsdatenLaden<T, U>(Stamm stamm, string pfad) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            // The procedure and the table are both taken from U's static fields.
            string bezProzedur = holeBezeichnungProzedur<U>();
            string tabelle = holeTabelle<U>();
            return untersuchungsdatenLaden<T, U>(stamm, pfad, bezProzedur, tabelle);
        }

        /// <summary>
        /// laedt alle Untersuchungsdaten fuer einen Patienten
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="stamm">die Stammdaten des entsprechenden Patienten</param>
        /// <param name="pfad">der zu benutzende Datenpfad</param>
        /// <param name="bezProzedur">spezielle Prozedur zum Datenzugriff</param>
        /// <param name="tabelle">die zu zugriff</param>
        /// <returns>den entsprechenden Datensatz</returns>
        public static List<BasisUntersuchungsdatenPatient> untersuchungsdatenLaden<T, U>(Stamm stamm, string pfad, string bezProzedur, string tabelle) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            List<BasisUntersuchungsdatenPatient> untersuchungsliste = new List<BasisUntersuchungsdatenPatient>();
            try
            {
                DatenbehaelterDBF<T, U> dUntersuchung = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = holeDatenvertrag<U>(),
                    tabelle = tabelle,
                    verzeichnis = pfad,
                    kriterium = string.Empty,
                    patient = stamm.neuePatientennummer
                };
                // If ladeListe returns null, AddRange throws ArgumentNullException. That is
                // reported by the catch block, and an empty list is returned, never null.
                T untersuchungsdaten = dUntersuchung.ladeListe();

                // The U items are copied into a base-typed list, so callers can hold results of
                // different examination types in one collection.
                untersuchungsliste.AddRange(untersuchungsdaten);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return untersuchungsliste;
        }

        /// <summary>
        /// laedt einen Untersuchungsdatensatz zu dem entsprechenden Termin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="stamm">die Stammdaten des entsprechenden Patienten</param>
        /// <param name="datum">das geforderte Untersuchungsdatum</param>
        /// <param name="signatur">die aktuelle Signatur</param>
        /// <returns>den entsprechenden Datensatz incl. passendem Analysedatensatz</returns>
        public static U terminLaden<T, U>(Stamm stamm, DateTime datum, Signatur signatur) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            U erg = default(U);
            try
            {
                DatenbehaelterDBF<T, U> dUntersuchung = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = holeBezeichnungProzedur<U>(),
                    xmlDatenVertrag = holeDatenvertrag<U>(),
                    tabelle = holeTabelle<U>(),
                    kriterium = string.Empty,
                    patient = stamm.patnummer,
                    termin = datum,
                    datenFilter = "S"
                };
                erg = dUntersuchung.ladeDatensatz();

                // Runs even when ladeDatensatz returned default(U), so
                // ladeDatensatzFuerBearbeitung has to accept a null record.
                erg = BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<U>(erg, stamm, datum, signatur);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return erg;
        }

        /// <summary>
        /// laedt die Terminliste fuer eine Anzeigeuntermaske
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <returns>die Terminliste</returns>
        public static TerminListe ladeTermineZuUntermaske<T, U>(int patNum) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            return ladeTermineZuUntermaske<T, U>(patNum, string.Empty);
        }

        /// <summary>
        /// laedt die Terminliste fuer eine Anzeigeuntermaske
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <returns>die Terminliste</returns>
        public static TerminListe ladeTermineZuUntermaske<T, U>(int patNum, string kriterium) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            TerminListe terminListe = new TerminListe();

            try
            {
                DatenbehaelterDBF<T, U> daten = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    kriterium = kriterium,
                    patient = patNum
                };
                T datenliste = daten.ladeListe();
                // If ladeListe returns null, the foreach throws and the catch block reports it.
                // The TerminListe built so far, which is empty in that case, is returned.
                foreach (U datensatz in datenliste)
                {
                    // The loaded date is recorded as the original date so that a later re-dating
                    // can address the stored row through datumOriginal, which serves as termin in
                    // aendereUntersuchungsdatum.
                    datensatz.datumOriginal = datensatz.untersuchungsdatum;
                    // Marks the record as already stored, as opposed to a new record.
                    datensatz.datenInDatenbank = true;
                    terminListe.Add(datensatz);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return terminListe;
        }

        /// <summary>
        /// laedt die Liste fuer eine Anzeigeuntermaske
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <returns>die Liste</returns>
        public static T ladeListeZuUntermaske<T, U>(int patNum, string kriterium) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            T datenliste = default(T);
            try
            {
                DatenbehaelterDBF<T, U> daten = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    kriterium = kriterium,
                    patient = patNum
                };
                datenliste = daten.ladeListe();
                // Same marking as in ladeTermineZuUntermaske, but the list itself is returned.
                // After an exception, datenliste may still be default(T).
                foreach (U datensatz in datenliste)
                {
                    datensatz.datumOriginal = datensatz.untersuchungsdatum;
                    datensatz.datenInDatenbank = true;
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return datenliste;
        }

        /// <summary>
        /// laedt ein bestimmtes Datum aus der Datenbank
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">gesuchte Patientennummer</param>
        /// <param name="datum">gesuchtes Untersuchungsdatum</param>
        /// <param name="bezProzedur">zu aufzurufende vfp-Prozedur</param>
        /// <returns>das bestimmte Datum oder null</returns>
        public static DateTime? ladeDatum<T, U>(int patNum, DateTime datum, string bezProzedur) where T : List<U> where U : BasisUntersuchungsdatenPatient
        {
            DateTime? erg = null;
            try
            {
                DatenbehaelterDBF<T, U> daten = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    verzeichnis = string.Empty,
                    kriterium = string.Empty,
                    datenFilter = string.Empty,
                    bezeichnungDatum = BasisUntersuchungsdatenPatient.HoleDatumUntersuchungAnzeigeLetzteUntersuchung(typeof(U)),
                    patient = patNum,
                    termin = datum
                };
                // Returns null when nothing is found, and also after an exception reported by the
                // catch block, so the two cases cannot be told apart.
                erg = daten.HoleDatum();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return erg;
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="id">gesuchte ID</param>
        /// <param name="idBezeichnung">Name der ID</param>
        /// <param name="xmlAlias">spezieller DatenVertrag</param>
        /// <returns>der passende BasisEingabe aus der Datenbank</returns>
        public static U ladeStammdaten<T, U>(int id, string idBezeichnung, string xmlAlias) where T : List<U> where U : BasisEingabe
        {
            // An empty path means the default data location.
            return ladeStammdaten<T, U>(id, idBezeichnung, xmlAlias, string.Empty);
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="id">gesuchte ID</param>
        /// <param name="idBezeichnung">Name der ID</param>
        /// <param name="xmlAlias">spezieller DatenVertrag</param>
        /// <param name="pfadMitDaten">zu dem Zeitpunkt spezieller Datenpfad</param>
        /// <returns>der passende BasisEingabe aus der Datenbank</returns>
        public static U ladeStammdaten<T, U>(int id, string idBezeichnung, string xmlAlias, string pfadMitDaten) where T : List<U> where U : BasisEingabe
        {
            U datensatz = default(U);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = xmlAlias,
                    tabelle = holeTabelle<U>(),
                    bezeichnungID = idBezeichnung,
                    verzeichnis = pfadMitDaten,
                    patient = id
                };
                datensatz = erg.ladeDatensatz();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return datensatz;
        }

        /// <summary>
        /// laedt eine Datensatzliste aus der Datenbank
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="id">Pruefadhoc-ID</param>
        /// <param name="bezID">ID-Bezeichnung</param>
        /// <returns>die entsprechende Datensatzliste gefüllt oder leer</returns>
        public static T ladeDatensatzListeBasisEingabe<T, U>(int id, string bezID) where T : List<U> where U : BasisEingabe
        {
            // An empty path means the default data location.
            return ladeDatensatzListeBasisEingabe<T, U>(id, bezID, string.Empty);
        }

        /// <summary>
        /// laedt eine Datensatzliste aus der Datenbank
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="id">Pruefadhoc-ID</param>
        /// <param name="bezID">ID-Bezeichnung</param>
        /// <param name="pfad">Datenpfad</param>
        /// <returns>die entsprechende Datensatzliste gefüllt oder leer</returns>
        public static T ladeDatensatzListeBasisEingabe<T, U>(int id, string bezID, string pfad) where T : List<U> where U : BasisEingabe
        {
            // Returns null on error, although the summary speaks of a filled or empty list.
            T lstDaten = default(T);
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = holeDatenvertrag<U>(),
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    bezeichnungID = bezID,
                    patient = id
                };
                lstDaten = der.ladeListe();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return lstDaten;
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="xmlBez">xml-Alias</param>
        /// <param name="tabBez">Bezeichnung der Tabelle</param>
        /// <returns>der passende BasisDaten aus der Datenbank</returns>
        public static T ladeDatensatzListeSystem<T, U>(string xmlBez, string tabBez) where T : List<U> where U : BasisDaten
        {
            return ladeDatensatzListeSystem<T, U>(xmlBez, tabBez, string.Empty);
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="xmlBez">xml-Alias</param>
        /// <param name="tabBez">Bezeichnung der Tabelle</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <returns>der passende BasisDaten aus der Datenbank</returns>
        public static T ladeDatensatzListeSystem<T, U>(string xmlBez, string tabBez, string kriterium) where T : List<U> where U : BasisDaten
        {
            // "datenzugriff" is used as the procedure, with no extra information in sonstige1.
            return ladeDatensatzListeSystem<T, U>(xmlBez, tabBez, kriterium, "datenzugriff", string.Empty);
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="xmlBez">xml-Alias</param>
        /// <param name="tabBez">Bezeichnung der Tabelle</param>
        /// <param name="kriterium">zusätzliche Sql-Where-Bedingungen</param>
        /// <param name="prozedur">spezielle Zugriffsprozedur</param>
        /// <param name="sonstiges">zusaetzliche Falls notwendige Infos</param>
        /// <returns>der passende BasisDaten aus der Datenbank</returns>
        public static T ladeDatensatzListeSystem<T, U>(string xmlBez, string tabBez, string kriterium, string prozedur, string sonstiges) where T : List<U> where U : BasisDaten
        {
            // No patient or date is set, so the procedure reads system data only by table,
            // criterion and sonstige1.
            T lstDaten = default(T);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = prozedur,
                    xmlDatenVertrag = xmlBez,
                    tabelle = tabBez,
                    kriterium = kriterium,
                    sonstige1 = sonstiges
                };
                lstDaten = erg.ladeListe();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return lstDaten;
        }

        /// <summary>
        /// laedt die Stammdaten mit den gegebenen Parametern
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="id">gesuchte ID</param>
        /// <param name="idBezeichnung">Name der ID</param>
        /// <param name="xmlAlias">spezieller DatenVertrag</param>
        /// <returns>der passende BasisDaten aus der Datenbank</returns>
        public static U ladeDatensatzSystem<T, U>(int id, string idBezeichnung, string xmlAlias) where T : List<U> where U : BasisDaten
        {
            U datensatz = default(U);
            try
            {
                DatenbehaelterDBF<T, U> erg = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = xmlAlias,
                    tabelle = holeTabelle<U>(),
                    bezeichnungID = idBezeichnung,
                    patient = id
                };
                datensatz = erg.ladeDatensatz();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return datensatz;
        }

        /// <summary>
        /// laedt den gegebenen Datensatz und sperrt ihn
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">die Patientennummer</param>
        /// <param name="xmlBez">die xml-Bezeichnung</param>
        /// <param name="tabBez">die tabellen-Bezeichnung</param>
        /// <param name="bezID">die ID</param>
        /// <param name="dsGesperrt">TRUE... Datensatz ist bereits gesperrt</param>
        /// <returns>der entsprechende Datensatz</returns>
        public static U ladeDatensatzMitSperrung<T, U>(int patNum, string xmlBez, string tabBez, string bezID, out bool dsGesperrt) where T : List<U> where U : BasisDaten
        {
            U datensatz = default(U);
            dsGesperrt = false;
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    xmlDatenVertrag = xmlBez,
                    tabelle = tabBez,
                    patient = patNum,
                    bezeichnungID = bezID
                };
                der.vfpFunktion = "datensatzsperren";
                // The lock is requested before the record is read, so a record is only returned
                // when this call obtained the lock. The same container instance is reused with a
                // changed vfpFunktion, so table, ID and contract are identical for both calls.
                if (der.sperreDatensatz())
                {
                    der.vfpFunktion = "datenzugriff";
                    // The lock acquired above is not released here. The caller owns it and has to
                    // release it with entsperreDatensatz, using the same ID, table and ID name.
                    datensatz = der.ladeDatensatz();
                }
                else
                {
                    // Lock refused: dsGesperrt tells the caller why default(U) comes back. If an
                    // exception is thrown instead, dsGesperrt stays false and the result is still
                    // default(U), so a null return with dsGesperrt false means an error, not a
                    // lock.
                    dsGesperrt = true;
                    return default(U);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return datensatz;
        }

        /// <summary>
        /// fuellt die gewuenschte Liste
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="patNum">die Patientennummer, zu der die Liste gefuellt wird</param>
        /// <param name="datum">das untersuchungsdatum, zu dem die Liste gefuellt wird</param>
        /// <param name="bezProzedur">die Bezeichnung der vfp-Prozedur, mit der die Liste gefuellt wird</param>
        /// <param name="bezXMLDatenVertrag">die Bezeichnung des entsprechenden xml-Datenvertrags</param>
        /// <param name="bezFilter">die Bezeichnung des zu benutzenden Datenbank-Filters</param>
        /// <param name="liste"> die zu fuellende Liste</param>
        /// <returns>die entsprechend gefuellte Liste</returns>
        public static T ladeListe<T, U>(int patNum, DateTime datum, string bezProzedur, string bezXMLDatenVertrag, string bezFilter, T liste) where T : List<U> where U : BasisDaten
        {
            // Stays default(T), null, after an exception.
            T erg = default(T);
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = bezXMLDatenVertrag,
                    patient = patNum,
                    termin = datum,
                    datenFilter = bezFilter
                };
                // The target list is handed to the container, which fills it. No table is set
                // here, so the procedure has to work from the contract and the filter alone.
                erg = der.ladeListe(liste);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
            return erg;
        }

        /// <summary>
        /// aendert einen Untersuchungstermin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu aendernden Eingabedaten</param>
        public static void aendereUntersuchungsdatum<T, U>(U datensatz)
            where T : List<U>, new()
            where U : BasisUntersuchungsdatenPatient
        {
            // The table is taken from U by reflection.
            aendereUntersuchungsdatum<T, U>(datensatz, holeTabelle<U>());
        }

        /// <summary>
        /// aendert einen Untersuchungstermin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu aendernden Eingabedaten</param>
        /// <param name="tab">die anzufragende bzw. zu aendernde Datenbanktabelle</param>
        public static void aendereUntersuchungsdatum<T, U>(U datensatz, string tab) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            // "aendereuntersuchungsdatum" is the default procedure for re-dating.
            aendereUntersuchungsdatum<T, U>(datensatz, tab, "aendereuntersuchungsdatum");
        }

        /// <summary>
        /// aendert einen Untersuchungstermin
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu aendernden Eingabedaten</param>
        /// <param name="tab">die anzufragende bzw. zu aendernde Datenbanktabelle</param>
        /// <param name="prozedur">die zu benutzende vfp-Prozedur</param>
        public static void aendereUntersuchungsdatum<T, U>(U datensatz, string tab, string prozedur) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
            {
                vfpFunktion = prozedur,
                xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                tabelle = tab,
                patient = datensatz.patnummer,
                termin = datensatz.datumOriginal,
                sonstige1 = Umrechner.holeDatumFormatDeutsch(datensatz.untersuchungsdatum)
            };
            // The re-dating is carried out through loescheDatensatz, but vfpFunktion is set to the
            // re-date procedure, so that procedure is what runs on the server. termin carries the
            // old date (datumOriginal) and sonstige1 the new one as a German-format string.
            // datumOriginal must still hold the date stored in the database, or no row will match.
            // This method has no try/catch, so errors propagate to the caller.
            der.loescheDatensatz();
        }

        /// <summary>
        /// Re-dates the records of one patient in the named table from datumOriginal to datumNeu
        /// through the data-correction procedure. Unlike aendereUntersuchungsdatum it needs no
        /// loaded record.
        /// </summary>
        public static void AendereUntersuchungsdatumDatenkorrektur(string tabelle, int patNr, DateTime datumOriginal, DateTime datumNeu)
        {
            DatenbehaelterDBF<BasisUntersuchungsdatenPatientListe, BasisUntersuchungsdatenPatient> der = new DatenbehaelterDBF<BasisUntersuchungsdatenPatientListe, BasisUntersuchungsdatenPatient>
            {
                vfpFunktion = "aendereuntersuchungsdatumdatenkorrektur",
                xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                tabelle = tabelle,
                patient = patNr,
                termin = datumOriginal,
                sonstige1 = Umrechner.holeDatumFormatDeutsch(datumNeu)
            };
            // Same pattern as above, but for any table given by name and with explicit old and new
            // dates. The generic arguments are fixed to the base list type, so no U-specific table
            // or contract lookup takes place. Exceptions are not caught.
            der.loescheDatensatz();
        }

        /// <summary>
        /// speichert einen neuen Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu speichernden Eingabedaten</param>
        public static void speichereDatensatz<T, U>(U datensatz) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            // An empty path means the default data location.
            speichereDatensatzPfad<T, U>(datensatz, string.Empty);
        }

        /// <summary>
        /// speichert einen neuen Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu speichernden Eingabedaten</param>
        /// <param name="pfad">der zu benutzende Datenpfad</param>
        public static void speichereDatensatzPfad<T, U>(U datensatz, string pfad) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            // An empty filter, and "speicheredatensatz" as the procedure.
            speichereDatensatz<T, U>(datensatz, pfad, "speicheredatensatz", "");
        }

        /// <summary>
        /// speichert einen neuen Untersuchungsdatensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">die zu speichernden Eingabedaten</param>
        /// <param name="pfad">der zu benutzende Datenpfad</param>
        /// <param name="bezProzedur">spezielle Prozedur zum Datenzugriff</param>
        /// <param name="filter">spezieller Datenfilter</param>
        public static void speichereDatensatz<T, U>(U datensatz, string pfad, string bezProzedur, string filter) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            try
            {
                if (Signatur.IsNullOrEmpty(datensatz.signatur))
                {
                    // The signature is taken from the application-wide properties only when the
                    // record has none, so an existing signature is never overwritten. This line
                    // requires a running WPF Application; without one, Application.Current is null
                    // and the resulting exception is reported by the catch block.
                    datensatz.signatur = (Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
                }
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    patient = datensatz.patnummer,
                    termin = datensatz.DatumSpeicherung,
                    datenFilter = filter
                };
                // The container only stores lists, so the single record is wrapped in a
                // one-element T. That is why these overloads need the new() constraint.
                var dummyDatensatz = new T();
                dummyDatensatz.Add(datensatz);
                der.speichereDatensatz(dummyDatensatz);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// speichert einen bestehenden Datensatz ohne Datumsangabe - notwendig z.B. bei der Allergieanalyse
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">der entsprechende neue Datensatz</param>
        /// <param name="pfad">spezieller Pfad</param>
        /// <param name="bezXML">spezieller xmlDatenvertrag</param>
        /// <param name="id">die ID</param>
        /// <param name="bezID">die ID-Bezeichnung</param>
        public static void speichereDatensatzOhneDatum<T, U>(U datensatz, string pfad, string bezXML, int id, string bezID) where T : List<U>, new() where U : BasisEingabe
        {
            // "speicheredatensatz" is the default save procedure.
            speichereDatensatzOhneDatum<T, U>(datensatz, pfad, bezXML, id, bezID, "speicheredatensatz");
        }

        /// <summary>
        /// speichert einen bestehenden Datensatz ohne Datumsangabe - notwendig z.B. bei der Allergieanalyse
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">der entsprechende neue Datensatz</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezXML">spezieller xmlDatenvertrag</param>
        /// <param name="id">die ID</param>
        /// <param name="bezID">die ID-Bezeichnung</param>
        /// <param name="bezProzedur">die anzuwendende Zugriffsprozedur</param>
        public static void speichereDatensatzOhneDatum<T, U>(U datensatz, string pfad, string bezXML, int id, string bezID, string bezProzedur) where T : List<U>, new() where U : BasisEingabe
        {
            // A single record is wrapped into a list so that it follows the same path as the list
            // overload.
            var dummyDatensatz = new T();
            dummyDatensatz.Add(datensatz);
            speichereDatensatzOhneDatum<T, U>(dummyDatensatz, pfad, bezXML, id, bezID, bezProzedur);
        }

        /// <summary>
        /// speichert einen bestehenden Datensatzliste ohne Datumsangabe - notwendig z.B. bei der Allergieanalyse
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="lstDatensaetze">die entsprechende Datensatzliste</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezXML">spezieller xmlDatenvertrag</param>
        /// <param name="id">die ID</param>
        /// <param name="bezID">die ID-Bezeichnung</param>
        /// <param name="bezProzedur">die anzuwendende Zugriffsprozedur</param>
        public static void speichereDatensatzOhneDatum<T, U>(T lstDatensaetze, string pfad, string bezXML, int id, string bezID, string bezProzedur) where T : List<U>, new() where U : BasisEingabe
        {
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = bezXML,
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    patient = id,
                    bezeichnungID = bezID
                };
                // The ID and ID name identify the record without any date, unlike the examination
                // saves, which are keyed by date.
                der.speichereDatensatz(lstDatensaetze);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// speichert alle Datensaetze aus einer Liste mit einem zusätzlichen Merkmal in die Datenbank
        /// dabei sind alle vorhandenen Datensaetze des bestimmten Merkmals zuvor zu loeschen und die neuen zu speichern
        /// dies wird serverseitig ausgefuehrt
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="lstDatensaetze">die entsprechende Datensatzliste</param>
        /// <param name="pfad">spezieller Datenpfad</param>
        /// <param name="bezXML">spezieller xmlDatenvertrag</param>
        /// <param name="merkmal">das zusaetzliche Merkmal</param>
        /// <param name="bezProzedur">die anzuwendende Zugriffsprozedur</param>
        public static void speichereDatensaetzeMitMerkmal<T, U>(T lstDatensaetze, string pfad, string bezXML, string merkmal, string bezProzedur, bool sollNeuanlageProtokolliertWerden = false) where T : List<U>, new() where U : BasisEingabe
        {
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = bezXML,
                    tabelle = holeTabelle<U>(),
                    verzeichnis = pfad,
                    sonstige1 = merkmal,
                    sonstige2 = sollNeuanlageProtokolliertWerden.ToString()
                };
                der.speichereDatensatz(lstDatensaetze);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// Saves one record after copying the patient number and names from stammdaten into it.
        /// Unlike speichereDatensatz it does not fill in a missing signature, and it always uses
        /// the "speicheredatensatz" procedure.
        /// </summary>
        public static void datenSpeichern<T, U>(U daten, Stamm stammdaten) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            try
            {
                //  stammdaten belegen
                typeof(U).GetProperty("patnummer").SetValue(daten, stammdaten.patnummer);
                typeof(U).GetProperty("vorname").SetValue(daten, stammdaten.vorname);
                typeof(U).GetProperty("nachname").SetValue(daten, stammdaten.nachname);
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>();
                der.xmlDatenVertrag = holeDatenvertrag<U>();
                der.tabelle = holeTabelle<U>();
                der.vfpFunktion = "speicheredatensatz";
                der.patient = stammdaten.patnummer;
                der.termin = daten.untersuchungsdatum;
                var dummyDatensatz = new T();
                dummyDatensatz.Add(daten);
                der.speichereDatensatz(dummyDatensatz);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// erstellt einen passenden DatenbehaelterDBF fuer mehrere gleichzeitig zu speichernde Daten
        /// </summary>
        /// <param name="datensatz">der zu untersuchende Datensatz</param>
        /// <param name="pfad">der zu benutzende Datenpfad - wie oben</param>
        /// <param name="bezProzedur">spezielle Prozedur zum Datenzugriff</param>
        /// <param name="filter">spezieller Datenfilter</param>
        public static DatenbehaelterDBF<T, U> erstelleBehalterSpeicherung<T, U>(U datensatz, string pfad, string bezProzedur, string filter) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            // Same signature default as in speichereDatensatz. Here it runs outside any try, so a
            // missing Application or a failed cast reaches the caller.
            if (Signatur.IsNullOrEmpty(datensatz.signatur))
            {
                datensatz.signatur = (Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            }
            DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
            {
                vfpFunktion = bezProzedur,
                xmlDatenVertrag = "vfpbasisuntersuchungsdaten",
                tabelle = holeTabelle<U>(),
                verzeichnis = pfad,
                patient = datensatz.patnummer,
                termin = datensatz.DatumSpeicherung,
                datenFilter = filter
            };
            var dummyDatensatz = new T();
            dummyDatensatz.Add(datensatz);
            // The record is only serialized into the container and nothing is sent. The caller
            // gets the prepared container so several records can be saved together later.
            der.erstelleZuSpeicherndeZeichenkette(dummyDatensatz);
            return der;
        }

        /// <summary>
        /// speichert den entsprechenden Datensatz in der Datenbank in einer bestimmten Tabelle - es ist darauf zu achten, dass
        /// die entsprechenden Daten im Server zusammengeführt werden - Notwendig bei Anamnese, die sich aus mehreren Datenkomponenten zusammensetzt
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">der zu untersuchende Datensatz</param>
        /// <param name="tabelle">die entsprechende Datenbanktabelle</param>
        public static void speichereDatensatzZusammenfuehren<T, U>(BasisUntersuchungsdatenPatient datensatz, string tabelle) where T : List<U>, new() where U : BasisUntersuchungsdatenPatient
        {
            try
            {
                if (Signatur.IsNullOrEmpty(datensatz.signatur))
                {
                    datensatz.signatur = (Signatur)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
                }
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    xmlDatenVertrag = datensatz.xmlAlias,
                    tabelle = tabelle,
                    vfpFunktion = "speicheredatensatzzusammenfuehren",
                    patient = datensatz.patnummer,
                    termin = datensatz.untersuchungsdatum
                };
                var dummyDatensatz = new T();
                // The parameter is typed as the base class, so this cast throws
                // InvalidCastException when the record is not a U. The catch block reports it and
                // nothing is saved.
                U da = (U) datensatz;
                dummyDatensatz.Add(da);
                der.speichereDatensatz(dummyDatensatz);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        public static void speichereDatensatzSystem<T, U>(T lstDatensaetze, string bezProzedur, string bezXML) where T : List<U> where U : BasisDaten
        {
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = bezXML,
                    tabelle = holeTabelle<U>()
                };
                // Saves system data by table only, with no patient.
                der.speichereDatensatz(lstDatensaetze);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// speichert die gegebenen Daten - ohne Datum !!!
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="lstDatensaetze">die zu speichernden Daten</param>
        /// <param name="bezProzedur">die zu aufzurufende vfp-Prozedur</param>
        /// <param name="bezXML">die oder den xml-Datenvertrag</param>
        /// <param name="id">die oder den Patientennummer</param>
        public static void speichereDatensatzSystem<T, U>(T lstDatensaetze, string bezProzedur, string bezXML, int id) where T : List<U> where U : BasisDaten
        {
            try
            {
                DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
                {
                    vfpFunktion = bezProzedur,
                    xmlDatenVertrag = bezXML,
                    tabelle = holeTabelle<U>(),
                    patient = id
                };
                // Like the overload above, but with the ID passed as patient.
                der.speichereDatensatz(lstDatensaetze);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal<U>(ex);
            }
        }

        /// <summary>
        /// loescht den gewuenschten Datensatz
        /// </summary>
        /// <typeparam name="T">Listendatentyp der zu pruefenden Untersuchung</typeparam>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <param name="datensatz">der zu loeschende Datensatz</param>
        /// <param name="pfad">der zs benutzende Datenpfad</param>
        /// <param name="bezXML">die Bezeichnung des benutzenden Datenvertrags</param>
        /// <param name="id">die Patientennummer zu der der Datensatz gehört</param>
        /// <param name="bezID">die Bezeichnung der ID - dient als sicherheitsabfrage bei einer evtl falschen Bezeichnung</param>
        public static void loescheDatensatz<T, U>(U datensatz, string pfad, string bezXML, int id, string bezID) where T : List<U>, new() where U : BasisDaten
        {
            DatenbehaelterDBF<T, U> der = new DatenbehaelterDBF<T, U>
            {
                vfpFunktion = "loeschedatensatz",
                xmlDatenVertrag = bezXML,
                tabelle = holeTabelle<U>(),
                verzeichnis = pfad,
                patient = id,
                bezeichnungID = bezID
            };
            // Deletes by patient, ID name and contract only; the datensatz argument is never read.
            // There is no try/catch, so failures propagate to the caller.
            der.loescheDatensatz();
        }

        /// <summary>
        /// entsperrt einen angeforderten Datensatz
        /// </summary>
        /// <param name="id">die ID</param>
        /// <param name="tabelle">die entsprechende Tabelle</param>
        /// <param name="bezeichnungId">die ID-Bezeichnung</param>
        public static void entsperreDatensatz(int id, string tabelle, string bezeichnungId)
        {
            DatenbehaelterDBF<List<BasisDaten>, BasisDaten> daten = new DatenbehaelterDBF<List<BasisDaten>, BasisDaten>
            { 
                vfpFunktion = "datensatzentsperren", 
                tabelle = tabelle, 
                patient = id, 
                bezeichnungID = bezeichnungId 
            };
            // Unlocking reuses sperreDatensatz; only the procedure name makes this a release, and
            // its bool result is discarded. No xmlDatenVertrag is set for this call. Exceptions
            // are not caught.
            daten.sperreDatensatz();
        }

        /// <summary>
        /// sind andere Nutzer an dem Datensatz noch beteiligt
        /// </summary>
        /// <param name="id">die ID</param>
        /// <param name="tabelle">die entsprechende Tabelle</param>
        /// <param name="bezeichnungId">die ID-Bezeichnung</param>
        /// <returns>TRUE, wenn andere Nutzer beteiligt sind</returns>
        public static bool pruefeDatensatzSperrung(int id, string tabelle, string bezeichnungId)
        {
            DatenbehaelterDBF<List<BasisDaten>, BasisDaten> daten = new DatenbehaelterDBF<List<BasisDaten>, BasisDaten>
            { 
                vfpFunktion = "pruefesperrung", 
                tabelle = tabelle, 
                patient = id, 
                bezeichnungID = bezeichnungId 
            };
            // Returns the result of sperreDatensatz run with the "pruefesperrung" procedure. The
            // summary says TRUE means other users are still involved. Exceptions are not caught.
            return daten.sperreDatensatz();
        }

        #region private Methoden

        /// <summary>
        /// gibt die entsprechende Tabelle in der Datenbank eines Datenelementes
        /// </summary>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <returns>die entsprechende Datenkbanktabelle</returns>
        private static string holeTabelle<U>()
        {
            // "_bezeichnungTabelle" is tried first and "bezeichnungTabelle" only when the first is
            // absent, so a type that declares both always resolves to the underscore field.
            // GetField without BindingFlags finds public fields only, and it finds inherited
            // static fields only if they are declared on U itself.
            FieldInfo feld = typeof(U).GetField("_bezeichnungTabelle");
            if (feld == null)
            {
                feld = typeof(U).GetField("bezeichnungTabelle");
            }
            // Reads a static field, so the instance argument is null. If U declares neither
            // "_bezeichnungTabelle" nor "bezeichnungTabelle" as a public field, feld stays null
            // and this line throws NullReferenceException. Callers that wrap this in try/catch
            // report that through Fehlermeldungen; the re-dating, delete and system-list overloads
            // have no try/catch, so the exception reaches their caller.
            return (string)feld.GetValue(null);
        }

        /// <summary>
        /// gibt die entsprechende vfp-Prozedur, die normalerweise für den Datenzugriff zu benutzen ist
        /// </summary>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <returns>die entsprechende vfp-Prozedur</returns>
        private static string holeBezeichnungProzedur<U>()
        {
            // Public static field lookup with no inherited fallback. The field must exist on U
            // itself, or GetValue on the null FieldInfo throws.
            return (string)typeof(U).GetField("ProzedurDatenLaden").GetValue(null);
        }

        /// <summary>
        /// holt den entsprechenden xml-Datenvertrag
        /// </summary>
        /// <typeparam name="U">Datentyp der zu pruefenden Untersuchung</typeparam>
        /// <returns>die entsprechende xml-Datenvertragsbezeichung</returns>
        private static string holeDatenvertrag<U>()
        {
            // FlattenHierarchy lets a BEZEICHNUNGXMLALIAS declared on a base class be found
            // through U. holeTabelle and holeBezeichnungProzedur do not pass that flag, so the
            // three helpers can disagree about whether an inherited field counts. A missing field
            // throws NullReferenceException here as well.
            return (string)typeof(U).GetField("BEZEICHNUNGXMLALIAS", BindingFlags.FlattenHierarchy | BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        #endregion
    }
}
