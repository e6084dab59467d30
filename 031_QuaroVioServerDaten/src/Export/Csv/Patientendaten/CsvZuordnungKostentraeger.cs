/*
 * Exports kostentraeger rows through DatenbankCsvZuordnungBasis, overriding two base steps: one
 * excludes four members from the CSV, the other maps k_id explicitly.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungKostentraeger : DatenbankCsvZuordnungBasis<kostentraeger>
    {
        public CsvZuordnungKostentraeger(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }

        /// <summary>
        /// Replaces the base hook without calling it; k_name, k_ort, k_plz and k_strasse are each
        /// marked Ignore, which keeps them out of CsvHelper's written columns.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map<VerschluesselungTextKonvertierer>(m => m.k_name).Ignore();
            Map<VerschluesselungTextKonvertierer>(m => m.k_ort).Ignore();
            Map<VerschluesselungTextKonvertierer>(m => m.k_plz).Ignore();
            Map<VerschluesselungTextKonvertierer>(m => m.k_strasse).Ignore();
        }

        /// <summary>
        /// Also skips the base version of this step; k_id is the one member mapped here.
        /// </summary>
        protected override void ErstelleMapping(CsvConfiguration konfigurationCsv)
        {
            Map(m => m.k_id);
        }
    }
}
