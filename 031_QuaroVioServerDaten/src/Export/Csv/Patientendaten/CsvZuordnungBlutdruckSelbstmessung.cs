/*
 * Provides the CSV export mapping for patrr records. Both flags go unchanged to
 * DatenbankCsvZuordnungBasis, and with no overrides the base alone decides the exported columns.
 */
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Daten.Export.Basisklassen;
using QuaroVio.Server.Daten.Categories;


namespace QuaroVio.Server.Daten.Export.Csv.Patientendaten
{
    public class CsvZuordnungBlutdruckSelbstmessung : DatenbankCsvZuordnungBasis<patrr>
    {
        public CsvZuordnungBlutdruckSelbstmessung(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }
    }
}
