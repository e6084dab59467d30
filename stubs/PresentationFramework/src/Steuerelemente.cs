// Steht zur Laufzeit unter Mono für Typen der WPF-Bibliothek PresentationFramework, von denen Klassen der Teile
// QuaroVio.Allgemein (002) und QuaroVio.Daten.Datenstrukturen (016) erben: nur damit ein Durchlauf aller Typen
// (AllgemeineFunktionen.ladeKlassen → Assembly.GetTypes, etwa im Abgleich des Zusammenführens, 028) diese
// Assemblies laden kann, und TabControl aus der Signatur einer Methode von EigeneMaskeReiter (016), den der
// Datenvertragsserialisierer beim Speichern einer eigenen Maske durchgeht. ContentControl und TabControl erben wie in
// WPF von Control und Selector (ClientSteuerelemente.cs). Ohne Mitglieder; beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows.Controls
{
    public class ContentControl : Control
    {
    }

    public class UserControl : ContentControl
    {
    }

    public class TabItem : ContentControl
    {
    }

    public class TabControl : Primitives.Selector
    {
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
