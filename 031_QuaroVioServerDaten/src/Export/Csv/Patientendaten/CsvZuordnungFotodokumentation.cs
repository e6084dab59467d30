/*
 * Reuses the DatenbankCsvZuordnungBasis mapping for fotos rows as is; no member is mapped or
 * ignored here, and both flags go to the base constructor unchanged.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungFotodokumentation : DatenbankCsvZuordnungBasis<fotos>
    {
        public CsvZuordnungFotodokumentation(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
