/*
 * Maps laborz1 rows to CSV entirely through the DatenbankCsvZuordnungBasis base, which receives
 * exportBenchmarking and istSweetZentrum unchanged; no hooks are overridden here.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungLaborZusatz : DatenbankCsvZuordnungBasis<laborz1>
    {
        public CsvZuordnungLaborZusatz(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
