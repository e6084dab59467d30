/*
 * Exposes a list of basal-rate entries and a y-axis caption as bindable properties of a chart
 * control. The constructor adds nothing beyond the base UserControl setup.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public class GrafikBasalrate : UserControl
    {
        #region Konstruktoren --------------------------------------------------------------------

        public GrafikBasalrate()
        {

        }

        #endregion

        #region Eigenschaften --------------------------------------------------------------------

        /// <summary>
        /// Registered under the name ListeBasalrate despite the field name, so bindings must use
        /// ListeBasalrate. The default is null.
        /// </summary>
        public static readonly DependencyProperty MyPropertyProperty = DependencyProperty.Register("ListeBasalrate", typeof(List<struktBasalrate>), typeof(GrafikBasalrate), new PropertyMetadata(null));
        public List<struktBasalrate> ListeBasalrate
        {
            set { SetValue(MyPropertyProperty, value); }
            get { return (List<struktBasalrate>)GetValue(MyPropertyProperty); }
        }

        public static readonly DependencyProperty BeschriftungYAchseProperty = DependencyProperty.Register("BeschriftungYAchse", typeof(string), typeof(GrafikBasalrate), new PropertyMetadata(string.Empty));
        public string BeschriftungYAchse
        {
            // Uses as, so a value that is not a string reads as null instead of throwing. The
            // default is an empty string.
            get { return GetValue(BeschriftungYAchseProperty) as string; }
            set { SetValue(BeschriftungYAchseProperty, value); }
        }

        #endregion

    }
}
