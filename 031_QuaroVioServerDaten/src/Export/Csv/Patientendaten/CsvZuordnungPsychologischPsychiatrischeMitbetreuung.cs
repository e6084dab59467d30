/*
 * Maps mitbetr rows for CSV export entirely through DatenbankCsvZuordnungBasis; the constructor
 * relays exportBenchmarking and istSweetZentrum unchanged, and the class overrides none of the
 * base's steps.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungPsychologischPsychiatrischeMitbetreuung : DatenbankCsvZuordnungBasis<mitbetr>
    {
        public CsvZuordnungPsychologischPsychiatrischeMitbetreuung(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
