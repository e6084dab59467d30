/*
 * Exports schulung rows through DatenbankCsvZuordnungBasis and overrides
 * IgnoriereFelderPatientenbezugAllgemein to leave the sch_komm member out of the CSV.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungSchulung : DatenbankCsvZuordnungBasis<schulung>
    {
        public CsvZuordnungSchulung(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }

        /// <summary>
        /// Replaces the base hook without calling it; marking sch_komm with Ignore keeps CsvHelper
        /// from writing it as a column.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map<VerschluesselungTextKonvertierer>(m => m.sch_komm).Ignore();
        }
    }
}
