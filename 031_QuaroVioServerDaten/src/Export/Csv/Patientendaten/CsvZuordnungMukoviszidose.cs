/*
 * Applies the inherited DatenbankCsvZuordnungBasis mapping to mukovis rows with no overrides; its
 * only member is the constructor passing both flags to the base.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungMukoviszidose : DatenbankCsvZuordnungBasis<mukovis>
    {
        public CsvZuordnungMukoviszidose(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
