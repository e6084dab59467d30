/*
 * Plugs teste rows into the shared DatenbankCsvZuordnungBasis export mapping; its only code is the
 * constructor passing both flags to the base, with no overrides.
 */
using CsvHelper.Configuration;
using QuaroVio.Server.Daten.Allgemein.Datenexport;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using System.Linq.Expressions;

namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungFunktionsteste : DatenbankCsvZuordnungBasis<teste>
    {
        public CsvZuordnungFunktionsteste(bool exportBenchmarking, bool istSweetZentrum)
            : base(exportBenchmarking, istSweetZentrum) { }
    }
}
