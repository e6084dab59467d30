using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Zeitstrahl
{
    /// <summary>
    /// Rechteck eines Termins im Zeitstrahl; wird als Parameter von kommandoTerminAuswahl übergeben.
    /// </summary>
    public class ZeitstrahlRechteck : Border
    {
        public static readonly DependencyProperty untersuchungsdatumProperty =
            DependencyProperty.Register(nameof(untersuchungsdatum), typeof(DateTime), typeof(ZeitstrahlRechteck), new PropertyMetadata(default(DateTime)));

        /// <summary>
        /// Untersuchungsdatum des dargestellten Termins (in der Vorlage VlgZeitstrahl gebunden)
        /// </summary>
        public DateTime untersuchungsdatum
        {
            get { return (DateTime)GetValue(untersuchungsdatumProperty); }
            set { SetValue(untersuchungsdatumProperty, value); }
        }
    }
}
