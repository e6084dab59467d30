/*
 * Maps stat3 rows to CSV with no overrides, so every column rule comes from the base class; both
 * constructor flags pass through unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungStationaereTage : DatenbankCsvZuordnungBasis<stat3>
    {
        public CsvZuordnungStationaereTage(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
