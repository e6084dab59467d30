// Steht zur Laufzeit unter Mono für Typen der Textformatierung von WPF (PresentationCore): TextSource,
// TextRunProperties, TextParagraphProperties, TextDecorationCollection und Typeface, nur die Typen, weil Klassen der
// Ausdrucke (005, 008) von ihnen erben oder Felder dieser Typen halten, die ein Durchlauf aller Typen
// (AllgemeineFunktionen.ladeKlassen) beim Laden der Klassen auflöst. Beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows.Media.TextFormatting
{
    public abstract class TextSource
    {
    }

    public abstract class TextRunProperties
    {
    }

    public abstract class TextParagraphProperties
    {
    }
}

namespace System.Windows
{
    public sealed class TextDecorationCollection
    {
    }
}

namespace System.Windows.Media
{
    public class Typeface
    {
    }
}
