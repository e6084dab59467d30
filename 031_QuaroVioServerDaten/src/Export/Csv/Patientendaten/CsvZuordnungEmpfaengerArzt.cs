/*
 * Configures CSV export of dpv_arzt rows on top of DatenbankCsvZuordnungBasis and overrides the
 * ErstelleMapping step so that the a_id member is mapped explicitly.
 */
using CsvHelper.Configuration;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungEmpfaengerArzt : DatenbankCsvZuordnungBasis<dpv_arzt>
    {
        public CsvZuordnungEmpfaengerArzt(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }

        /// <summary>
        /// Replaces the base version of this step without calling it; a_id is the one member this
        /// class maps explicitly.
        /// </summary>
        protected override void ErstelleMapping(CsvConfiguration konfigurationCsv)
        {
            Map(m => m.a_id);
        }
    }
}
