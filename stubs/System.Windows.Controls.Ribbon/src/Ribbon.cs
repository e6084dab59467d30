// Steht zur Laufzeit unter Mono für die WPF-Bibliothek System.Windows.Controls.Ribbon (nicht bei Mono dabei).
// Nur die Typen, von denen Klassen von QuaroVio.Client.Allgemein (003, MenueAusgabenPatientenbezogen) und
// QuaroVio.Client.Suche (012, die Menüs) erben oder die sie, die Menüs von QuaroVio.Client.Patient (011) und
// QuaroVio.Client.Systemmenue (013) und ZusammenfassungProfil (016) als Typ ihrer Felder tragen:
// damit ein Durchlauf aller Typen (AllgemeineFunktionen.ladeKlassen, etwa PruefungPasswort) diese Klassen laden kann.
// Vererbung wie in WPF (WPF-Ersatz PresentationFramework; RibbonApplicationMenu, RibbonMenuButton und RibbonMenuItem
// ohne die Menüklassen dazwischen), ohne Mitglieder; beim Übersetzen gilt die echte Bibliothek.
using System.Reflection;
using System.Windows.Controls.Primitives;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Controls.Ribbon
{
    public class Ribbon : Selector
    {
    }

    public class RibbonTab : HeaderedItemsControl
    {
    }

    public class RibbonGroup : HeaderedItemsControl
    {
    }

    public class RibbonApplicationMenu : ItemsControl
    {
    }

    public class RibbonMenuButton : ItemsControl
    {
    }

    public class RibbonMenuItem : HeaderedItemsControl
    {
    }

    public class RibbonButton : Button
    {
    }

    public class RibbonCheckBox : CheckBox
    {
    }

    public class RibbonTextBox : TextBox
    {
    }

    public class RibbonGalleryItem : ContentControl
    {
    }
}
