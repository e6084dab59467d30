/*
 * Maps diagnosen rows for CSV export entirely through DatenbankCsvZuordnungBasis; the constructor
 * hands exportBenchmarking and istSweetZentrum to the base, and nothing is overridden here.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungDiagnose : DatenbankCsvZuordnungBasis<diagnosen>
    {
        public CsvZuordnungDiagnose(bool exportBenchmarking, bool istSweetZentrum) 
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
