/*
 * Exports kickcovid rows with the generic DatenbankCsvZuordnungBasis mapping alone; the
 * constructor forwards both flags and the class declares no mapping or ignore of its own.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungKickCovid : DatenbankCsvZuordnungBasis<kickcovid>
    {
        public CsvZuordnungKickCovid(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
