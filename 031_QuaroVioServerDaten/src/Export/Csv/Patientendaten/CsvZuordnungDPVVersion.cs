/*
 * Maps version rows to CSV, keeping the base class rules and overriding one hook to rename a
 * single column.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungDPVVersion : DatenbankCsvZuordnungBasis<version>
    {
        public CsvZuordnungDPVVersion(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }

        /// <summary>
        /// Writes the version1 member under the header version instead of its member name; the base
        /// version of this hook is not called.
        /// </summary>
        protected override void FelderUmbenennenExportAllgemein()
        {
            Map(m => m.version1).Name(new []{"version"});
        }
    }
}
