using System.Collections.Generic;
using System.Linq;
using DbContext = System.Data.Entity.DbContext;
using TransactionalBehavior = System.Data.Entity.TransactionalBehavior;
#nullable enable

namespace QuaroVio.Server.Daten.Modelle
{
    /// <summary>
    /// Datenbankverbindung.
    /// </summary>
    public class DatenbankModel : DbContext
    {
        /// <summary>
        /// Konstruktor für eine Datenbankverbindung mit der angegebenen Verbindungszeichenfolge.
        /// </summary>
        /// <param name="verbindung">Verbindungszeichenfolge.</param>
        public DatenbankModel(string verbindung) : base(verbindung)
        {
        }


        #region System

        /// <summary>
        /// Prüft, ob die Datenbank zum Schema initialisiert wurde.
        /// </summary>
        /// <returns>true wenn die Datenbank initialisiert wurde, sonst false.</returns>
        public bool IstDatenbankInitialisiert()
        {
            // The check only asks whether a database named "templatedpv" exists on the server; it
            // does not inspect tables or schema inside it. The name comparison is case-sensitive.
            return HoleVorhandeneDatenbanken().Contains("templatedpv");
        }

        /// <summary>
        /// Führt den angegebenen SQL-Befehl in der Datenbank aus.
        /// </summary>
        /// <param name="befehlSql">SQL-Befehl</param>
        /// <param name="mitTransaktion">Wenn true wird der Befehl in einer Transaktion ausgeführt.</param>
        public void FuehreSqlBefehlAus(string befehlSql, bool mitTransaktion)
        {
            // DoNotEnsureTransaction lets statements run that PostgreSQL refuses inside a
            // transaction block, such as CREATE DATABASE or DROP DATABASE.
            var transaktionsModus = TransactionalBehavior.DoNotEnsureTransaction;
            if (mitTransaktion)
                transaktionsModus = TransactionalBehavior.EnsureTransaction;

            // The SQL text is executed as given with no parameters, so callers must build it from
            // values they control.
            Database.ExecuteSqlCommand(transaktionsModus, befehlSql);
        }

        /// <summary>
        /// Liefert Datenbanknamen welche in der Datenbank vorhanden sind.
        /// </summary>
        /// <returns>a list of database names</returns>
        public List<string> HoleVorhandeneDatenbanken()
        {
            // pg_database lists every database in the cluster, including the templates and
            // postgres, not only the one this connection points to.
            return HoleListeAusDatenbank<string>("SELECT datname from pg_database");
        }

        /// <summary>
        /// Holt den einzelnen Wert, welcher in der Abfrage selektiert wird, aus der Datenbank.
        /// </summary>
        /// <typeparam name="T">Typisierung der Rückgabe</typeparam>
        /// <param name="abfrage">Eine SQL-Abfrage</param>
        /// <returns>Inhalt der Selektion</returns>
        public T HoleWertAusDatenbank<T>(string abfrage)
        {
            // SingleOrDefault returns default(T) when the query yields no row, so reference types
            // come back as null despite the non-null return type; more than one row throws
            // InvalidOperationException.
            return Database.SqlQuery<T>(abfrage).SingleOrDefault()!;
        }

        #endregion


        #region Private

        /// <summary>
        /// Holt die geforderte Liste aus der Datenbank
        /// </summary>
        /// <typeparam name="T">Typisierung der Liste</typeparam>
        /// <param name="abfrage">Eine SQL-Abfrage</param>
        /// <returns>Inhalt der Selektion</returns>
        private List<T> HoleListeAusDatenbank<T>(string abfrage)
        {
            return Database.SqlQuery<T>(abfrage).ToList();
        }

        #endregion
    }
}
