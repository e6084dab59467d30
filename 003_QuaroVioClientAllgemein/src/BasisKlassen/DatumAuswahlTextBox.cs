using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Eingabefeld der Datumsauswahl (Vorlagenteil PART_TextBox); kennt die Datumsauswahl, zu der es gehört.
    /// </summary>
    public class DatumAuswahlTextBox : TextBox
    {
        internal DatumAuswahlBasis Owner { get; set; }
    }
}
