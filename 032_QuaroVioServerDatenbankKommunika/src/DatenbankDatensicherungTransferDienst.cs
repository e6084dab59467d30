/*
 * WCF service that returns a benchmarking export as an in-memory stream, leaving the export work
 * to ExportBenchmarking.
 */
#region Using

using QuaroVio.Server.Datenbank.Datenkontrakt;
using System.ServiceModel;
using System.IO;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen;

#endregion

namespace QuaroVio.Server.Datenbank.Kommunikation
{
    /// <summary>
    /// PerCall creates a fresh service instance for each request, so no state carries over between
    /// calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DatenbankDatensicherungTransferDienst : IDatenbankDatensicherungTransferDienst
    {
        public MemoryStream ErstelleExportBenchmarking(Signatur signatur, bool istSweetZentrum)
        {
            // A new exporter is built from the caller's signature for every request, and
            // istSweetZentrum is passed through unchanged.
            return new ExportBenchmarking(signatur).ErstelleExportFuerBenchmarkingUndGebePfadZurueck(istSweetZentrum);
        }
    }
}
