using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaroVio.Mediator.Kommandos.Basisklassen
{
    /// <summary>
    /// Interface für den Aufruf der Nachfrage für den Benchmarking Export und die Ausgabe der Ergebnisse
    /// </summary>
    public interface IAufrufNachfrageExportBenchmarking
    {
        /// <summary>
        /// Returns the result of the query for the benchmarking export.
        /// </summary>
        bool FuehreNachfrageExportBenchmarkingAus();
        Action AktionAufrufDateneingabe { get; set; }
        /// <summary>
        /// True when the export is run directly.
        /// </summary>
        bool direkterAufrufExport { get; }
    }
}
