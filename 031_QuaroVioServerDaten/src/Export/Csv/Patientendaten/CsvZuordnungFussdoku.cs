/*
 * Exports fussdoku rows through DatenbankCsvZuordnungBasis and overrides
 * IgnoriereFelderPatientenbezugAllgemein to exclude hausarzt and ueberwarzt from the CSV.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungFussdoku : DatenbankCsvZuordnungBasis<fussdoku>
    {
        public CsvZuordnungFussdoku(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }

        /// <summary>
        /// Replaces the base hook without calling it; CsvHelper's Ignore on each member map keeps
        /// that member out of the written columns.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map<VerschluesselungTextKonvertierer>(m => m.hausarzt).Ignore();
            Map<VerschluesselungTextKonvertierer>(m => m.ueberwarzt).Ignore();
        }
    }
}
