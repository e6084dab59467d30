/*
 * Provides the CSV export mapping for betr_arzt records, forwarding both flags to
 * DatenbankCsvZuordnungBasis. It overrides the ErstelleMapping step so that this step maps only
 * ba_id.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using QuaroVio.Server.Daten.Categories;
using CsvHelper.Configuration;


namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungBetreuenderArzt : DatenbankCsvZuordnungBasis<betr_arzt>
    {
        public CsvZuordnungBetreuenderArzt(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }


        /// <summary>
        /// No base call is made here, so the base implementation of this step does not run for
        /// betr_arzt.
        /// </summary>
        protected override void ErstelleMapping(CsvConfiguration konfigurationCsv)
        {
            Map(m => m.ba_id);
        }
    }
}
