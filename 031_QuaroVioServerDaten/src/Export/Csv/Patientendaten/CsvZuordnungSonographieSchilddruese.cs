/*
 * Binds sono_sd rows to the shared DatenbankCsvZuordnungBasis export mapping; the constructor
 * hands both flags to the base, and no mapping step is overridden here.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungSonographieSchilddruese : DatenbankCsvZuordnungBasis<sono_sd>
    {
        public CsvZuordnungSonographieSchilddruese(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
