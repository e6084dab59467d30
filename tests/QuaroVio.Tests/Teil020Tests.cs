using System;
using System.Globalization;
using QuaroVio.Server.Daten.Datenbank.InitialisierungDatenbank.System;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Regeln der PostgreSQL-Datenschicht (020–032): Standardinhalt einer Systemtabelle als SQL.
    /// </summary>
    public class Teil020Tests
    {
        [Fact]
        public void StandardinhaltHbA1cNormalbereich_ErgibtInsertMitSqlLiteralen_AuchUnterDeutscherSprache()
        {
            CultureInfo vorher = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string sql = new IntialisierungInhaltHbA1cNormalbereich().ErstelleAnweisungenSQL();

                Assert.Equal(
                    "INSERT INTO dpv_system.sdshba1c (datum, hba1c_id, mittel, signatur, standard) " +
                    "VALUES ('1901-01-01', 1, 5.05, '<<signatur>>', 0.25);" + Environment.NewLine,
                    sql);
            }
            finally
            {
                CultureInfo.CurrentCulture = vorher;
            }
        }
    }
}
