/*
 * Applies the base DatenbankCsvZuordnungBasis column mapping to therapps rows; with no overrides,
 * its CSV layout comes wholly from the base and the two flags it forwards.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungGesundheitsApps : DatenbankCsvZuordnungBasis<therapps>
    {
        public CsvZuordnungGesundheitsApps(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
