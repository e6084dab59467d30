/*
 * Provides the CSV export mapping for em_tabdef records. It overrides one base hook so that four
 * members are left out of the written CSV.
 */
using CsvHelper.Configuration;
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Server.Daten.Categories;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Basisklassen;


namespace QuaroVio.Server.Daten.Export.Csv.System
{
    public class CsvZuordnungEigeneMaske : DatenbankCsvZuordnungBasis<em_tabdef>
    {
        public CsvZuordnungEigeneMaske(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }


        /// <summary>
        /// The base version is not called. Each Map call fetches the member's map, where true asks
        /// CsvHelper to reuse an existing one, and Ignore drops NameKlasse, NameTabelle,
        /// BasisKlasse and QuellDateien from the output.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map(m => m.NameKlasse, true).Ignore();
            Map(m => m.NameTabelle, true).Ignore();
            Map(m => m.BasisKlasse, true).Ignore();
            Map(m => m.QuellDateien, true).Ignore();
        }
    }
}
