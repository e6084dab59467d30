// Steht zur Laufzeit unter Mono für System.Windows.UIElement (PresentationCore), die Basis von FrameworkElement
// im WPF-Ersatz PresentationFramework: nur der Typ, damit die Klassen von QuaroVio.Client.Allgemein (003) laden,
// die von Steuerelementen erben. DependencyObject ist das echte aus Monos WindowsBase. Beim Übersetzen gilt die
// echte Bibliothek.
namespace System.Windows
{
    public class UIElement : DependencyObject
    {
    }
}
