/*
 * Binds the shared CSV export mapping of DatenbankCsvZuordnungBasis to rows of type ct, passing
 * both export flags straight to the base and adding no mappings itself.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungCT : DatenbankCsvZuordnungBasis<ct>
    {
        public CsvZuordnungCT(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
