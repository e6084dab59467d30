/*
 * Maps cgmsmesswert rows to CSV with no overrides, so every column rule comes from the base class;
 * both constructor flags pass through unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.Zusatz;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten.Zusatz
{
    public class CsvZuordnungCGMEinzelmessung : DatenbankCsvZuordnungBasis<cgmsmesswert>
    {
        public CsvZuordnungCGMEinzelmessung(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
