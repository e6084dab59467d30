/*
 * Maps bariatr rows for CSV export through DatenbankCsvZuordnungBasis alone; no member is mapped
 * or ignored here, and both constructor flags reach the base unchanged.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungMetabolischeChirurgie : DatenbankCsvZuordnungBasis<bariatr>
    {
        public CsvZuordnungMetabolischeChirurgie(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
