/*
 * Exports patmemo rows through DatenbankCsvZuordnungBasis, overriding
 * IgnoriereFelderPatientenbezugAllgemein so that the notiz member is left out of the CSV.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungNotizen : DatenbankCsvZuordnungBasis<patmemo>
    {
        public CsvZuordnungNotizen(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }

        /// <summary>
        /// Replaces the base hook without calling it; Ignore on the notiz member map stops
        /// CsvHelper from writing that column.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map<VerschluesselungTextKonvertierer>(m => m.notiz).Ignore();
        }
    }
}
