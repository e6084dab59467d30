/*
 * Supplies the CSV column mapping for ddg04mesg rows; all column rules come from the base class,
 * which receives both flags unchanged.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.DDG;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.DDG
{
    public class CsvZuordnungDdgNachrichten : DatenbankCsvZuordnungBasis<ddg04mesg>
    {
        public CsvZuordnungDdgNachrichten(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }
    }
}
