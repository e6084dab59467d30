using System.Windows;
using System.Windows.Controls;
using OxyPlot;
using QuaroVio.Daten.Funktionen;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Steuerelement einer CGMS-Grafik (wie GrafikBasalrate ohne eigene Vorlage): es hält die
    /// Grafik-Schnittstelle und die Beschriftung; das PlotModel der Grafik steht in Grafik für die
    /// Vorlage, die es zeichnet.
    /// </summary>
    public class PlotBasis : UserControl
    {
        public static readonly DependencyProperty CGMSGrafikInterfaceProperty = DependencyProperty.Register("CGMSGrafikInterface", typeof(ICGMSGrafik), typeof(PlotBasis), new PropertyMetadata(null, beiGrafikGeaendert));
        public ICGMSGrafik CGMSGrafikInterface
        {
            get { return (ICGMSGrafik)GetValue(CGMSGrafikInterfaceProperty); }
            set { SetValue(CGMSGrafikInterfaceProperty, value); }
        }

        public static readonly DependencyProperty BeschriftungProperty = DependencyProperty.Register("Beschriftung", typeof(string), typeof(PlotBasis), new PropertyMetadata(string.Empty));
        public string Beschriftung
        {
            get { return (string)GetValue(BeschriftungProperty); }
            set { SetValue(BeschriftungProperty, value); }
        }

        private static readonly DependencyPropertyKey GrafikPropertyKey = DependencyProperty.RegisterReadOnly("Grafik", typeof(PlotModel), typeof(PlotBasis), new PropertyMetadata(null));
        public static readonly DependencyProperty GrafikProperty = GrafikPropertyKey.DependencyProperty;

        /// <summary>
        /// PlotModel der Grafik, neu geladen, sobald die Grafik-Schnittstelle gesetzt wird
        /// </summary>
        public PlotModel Grafik
        {
            get { return (PlotModel)GetValue(GrafikProperty); }
        }

        private static void beiGrafikGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ICGMSGrafik grafik = e.NewValue as ICGMSGrafik;
            d.SetValue(GrafikPropertyKey, grafik == null ? null : grafik.ladePlotModel());
        }
    }
}
