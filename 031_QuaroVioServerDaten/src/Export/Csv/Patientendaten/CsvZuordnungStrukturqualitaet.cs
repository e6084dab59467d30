/*
 * Maps struktur rows to CSV with no overrides, so every column rule comes from the base class;
 * both constructor flags pass through unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungStrukturqualitaet : DatenbankCsvZuordnungBasis<struktur>
    {
        public CsvZuordnungStrukturqualitaet(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
