// Steht zur Laufzeit unter Mono für die WPF-Bibliothek PresentationCore (nicht bei Mono dabei):
// System.Windows.TextAlignment, den Typ der Ausrichtung, den die Klassen der Zusammenfassung
// (ZusammenfassungElement, ZusammenfassungFeldXML) tragen; beim Übersetzen gilt die echte Bibliothek.
// Werte wie in WPF.
namespace System.Windows
{
    public enum TextAlignment
    {
        Left = 0,
        Right = 1,
        Center = 2,
        Justify = 3
    }
}
