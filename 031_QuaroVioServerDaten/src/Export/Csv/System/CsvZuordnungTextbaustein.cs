/*
 * Provides the CSV export mapping for textbau records. It overrides one base hook so that the
 * bezeich and inhalt members are excluded from the export.
 */
using QuaroVio.Server.Daten.Categories;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Basisklassen;


namespace QuaroVio.Server.Daten.Export.Csv.System
{
    public class CsvZuordnungTextbaustein : DatenbankCsvZuordnungBasis<textbau>
    {
        public CsvZuordnungTextbaustein(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }


        /// <summary>
        /// The base version of this hook is not called. Only these two members are marked ignored
        /// here.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map(m => m.bezeich).Ignore();
            Map(m => m.inhalt).Ignore();
        }
    }
}
