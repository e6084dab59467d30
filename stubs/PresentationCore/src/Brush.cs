// Steht zur Laufzeit unter Mono für die Pinsel System.Windows.Media.Brush und SolidColorBrush (PresentationCore):
// nur die Typen, weil Klassen von QuaroVio.Allgemein (PinselAttribute), QuaroVio.Client.Allgemein und
// QuaroVio.Client.DialogFenster Felder dieser Typen halten, die ein Durchlauf aller Typen
// (AllgemeineFunktionen.ladeKlassen) beim Laden der Klassen auflöst. Beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
    }
}
