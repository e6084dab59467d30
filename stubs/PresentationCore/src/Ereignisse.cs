// Steht zur Laufzeit unter Mono für die Delegaten der gerouteten Ereignisse von WPF (PresentationCore):
// RoutedEventHandler und MouseButtonEventHandler mit ihren Ereignisdaten, nur die Typen, weil Klassen von
// QuaroVio.Client.Allgemein Felder dieser Typen halten, die ein Durchlauf aller Typen (AllgemeineFunktionen.ladeKlassen)
// beim Laden der Klassen auflöst. Beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Input
{
    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }
}
