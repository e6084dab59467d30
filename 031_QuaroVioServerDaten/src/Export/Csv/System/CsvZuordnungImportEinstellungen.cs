/*
 * Provides the CSV export mapping for import_einstell records. Both flags are forwarded unchanged
 * to DatenbankCsvZuordnungBasis, with no overrides.
 */
using QuaroVio.Server.Daten.Categories;
using QuaroVio.Server.Daten.Datenbank.Tabellen.System;
using QuaroVio.Server.Daten.Export.Basisklassen;


namespace QuaroVio.Server.Daten.Export.Csv.System
{
    public class CsvZuordnungImportEinstellungen : DatenbankCsvZuordnungBasis<import_einstell>
    {
        public CsvZuordnungImportEinstellungen(bool exportBenchmarking, bool istSweetZentrum) : base(exportBenchmarking, istSweetZentrum)
        {
        }
    }
}
