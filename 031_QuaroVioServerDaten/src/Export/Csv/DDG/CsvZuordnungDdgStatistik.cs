/*
 * Supplies the CSV column mapping for ddg04stat rows; all column rules come from the base class,
 * which receives both flags unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.DDG
{
    public class CsvZuordnungDdgStatistik : DatenbankCsvZuordnungBasis<ddg04stat>
    {
        public CsvZuordnungDdgStatistik(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
