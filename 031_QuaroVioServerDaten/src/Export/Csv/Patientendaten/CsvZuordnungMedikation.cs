/*
 * Uses the DatenbankCsvZuordnungBasis export mapping unchanged for medikat rows, with a
 * constructor that only forwards exportBenchmarking and istSweetZentrum to the base.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungMedikation : DatenbankCsvZuordnungBasis<medikat>
    {
        public CsvZuordnungMedikation(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
