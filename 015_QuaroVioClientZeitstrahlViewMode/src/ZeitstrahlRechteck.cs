using System;
using System.Windows.Controls;

namespace QuaroVio.Client.Zeitstrahl
{
    /// <summary>
    /// Rechteck eines Termins im Zeitstrahl; wird als Parameter von kommandoTerminAuswahl übergeben.
    /// </summary>
    public class ZeitstrahlRechteck : Border
    {
        /// <summary>
        /// Untersuchungsdatum des dargestellten Termins
        /// </summary>
        public DateTime untersuchungsdatum { get; set; }
    }
}
