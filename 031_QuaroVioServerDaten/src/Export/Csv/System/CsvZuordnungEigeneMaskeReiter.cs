/*
 * Provides the CSV export mapping for em_reiterdef records. Both flags are forwarded unchanged to
 * DatenbankCsvZuordnungBasis, and nothing is overridden here.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Categories;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Basisklassen;


namespace QuaroVio.Server.Daten.Export.Csv.System
{
    public class CsvZuordnungEigeneMaskeReiter : DatenbankCsvZuordnungBasis<em_reiterdef>
    {
        public CsvZuordnungEigeneMaskeReiter(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }
    }
}
