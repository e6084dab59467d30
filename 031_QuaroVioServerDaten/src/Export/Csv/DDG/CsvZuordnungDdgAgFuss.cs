/*
 * Supplies the CSV column mapping for ddgagfuss rows by inheriting every rule from the base class,
 * forwarding both export flags unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.DDG
{
    public class CsvZuordnungDdgAgFuss : DatenbankCsvZuordnungBasis<ddgagfuss>
    {
        public CsvZuordnungDdgAgFuss(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }
    }
}
