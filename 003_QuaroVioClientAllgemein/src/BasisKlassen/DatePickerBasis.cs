using QuaroVio.Client.Allgemein.Eigenschaften;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Datumsauswahl auf Grundlage des WPF-DatePicker. Ob sie im Hintergrund steht, hält wie bei
    /// DatumAuswahlBasis ihr Eingabefeld.
    /// </summary>
    public class DatePickerBasis : DatePicker
    {
        private UIElement eingabeFeld
        {
            get { return (GetTemplateChild("PART_TextBox") as UIElement) ?? this; }
        }

        public bool IstImHintergrund
        {
            get { return Steuerelement.GetFeldIstImHintergrund(eingabeFeld); }
            set { Steuerelement.SetFeldIstImHintergrund(eingabeFeld, value); }
        }
    }
}
