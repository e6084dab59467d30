/*
 * Maps verlauf rows to CSV using the base class rules and overrides only the general
 * patient-reference hook to drop two members.
 */
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungVerlauf : DatenbankCsvZuordnungBasis<verlauf>
    {
        public CsvZuordnungVerlauf(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking,
            istSweetZentrum)
        {
        }

        /// <summary>
        /// Ignores auftr_nr and kommentar whenever the base invokes this hook. The base version of
        /// the hook is not called, so only these two are ignored here.
        /// </summary>
        protected override void IgnoriereFelderPatientenbezugAllgemein()
        {
            Map(m => m.auftr_nr, true).Ignore();
            Map(m => m.kommentar, true).Ignore();
        }
    }
}
