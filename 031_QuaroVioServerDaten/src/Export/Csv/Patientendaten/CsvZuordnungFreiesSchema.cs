/*
 * Gives freiins rows the default CSV export mapping from DatenbankCsvZuordnungBasis, forwarding
 * exportBenchmarking and istSweetZentrum and declaring no member mappings of its own.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungFreiesSchema : DatenbankCsvZuordnungBasis<freiins>
    {
        public CsvZuordnungFreiesSchema(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
