/*
 * Maps transfer_empfaenger rows to CSV with no overrides, so every column rule comes from the base
 * class; both constructor flags pass through unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungTransferEmpfaenger : DatenbankCsvZuordnungBasis<transfer_empfaenger>
    {
        public CsvZuordnungTransferEmpfaenger(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
