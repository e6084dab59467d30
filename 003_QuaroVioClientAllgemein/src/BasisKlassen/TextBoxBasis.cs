using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Textfeld der Eingabemasken. Die Kontextmenüaufrufe (Teil 028) erkennen es am genauen Typ,
    /// lesen seinen Text als bisherigen Wert und schreiben den zurückgegebenen Wert hinein.
    /// </summary>
    public class TextBoxBasis : TextBox
    {
    }
}
