/*
 * Uses DatenbankCsvZuordnungBasis as is to map ict rows to CSV; both constructor flags go straight
 * to the base and no member is mapped here.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungICT : DatenbankCsvZuordnungBasis<ict>
    {
        public CsvZuordnungICT(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
