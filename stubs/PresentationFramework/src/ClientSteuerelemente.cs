// Steht zur Laufzeit unter Mono für die Typen der WPF-Bibliothek PresentationFramework, die Klassen der Teile
// QuaroVio.Allgemein (002), QuaroVio.Client.Allgemein (003), QuaroVio.Client.Berichte (005), QuaroVio.Client.DialogFenster
// (007), QuaroVio.Client.Druck (008), QuaroVio.Client.EingabeWeitere (009), QuaroVio.Client.Patient (011), QuaroVio.Client.Suche (012) und QuaroVio.Client.Systemmenue (013) erben, umsetzen oder als Typ ihrer Felder tragen (auch die benannten Steuerelemente der übersetzten Ansichten):
// nur damit ein Durchlauf aller Typen (AllgemeineFunktionen.ladeKlassen → Assembly.GetTypes und Type.IsClass, das unter
// Mono die Felder jeder Klasse auflöst; etwa die Regeln der Passwortprüfung, PruefungPasswort in VmBenutzerVerwaltung)
// diese Klassen laden kann. Mono merkt sich eine Klasse, die nicht lädt, für den ganzen Prozess, und ein neuer
// Anwendungsbereich übernimmt die schon geladenen Assemblies, auf die eine bei ihm geladene verweist.
// Die Vererbung wie in WPF, soweit die Klassen sie brauchen (FrameworkElement über UIElement aus dem Ersatz
// PresentationCore auf DependencyObject aus WindowsBase, so dass Behavior<FrameworkElement> lädt). Ohne Mitglieder
// außer Control.Template, das die Zusammenfassung beim Laden eines Profils setzt (ZusammenfassungProfil.ladeProfil), und
// FrameworkElement.DataContext, den das Patientenanschreiben seinem Adressblock gibt (VmDruckPatientenanschreiben.erstelleInhalt);
// beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows
{
    public class FrameworkElement : UIElement
    {
        public object DataContext { get; set; }
    }

    public class Window : Controls.ContentControl
    {
    }

    public class DataTemplate
    {
    }

    public sealed class Style
    {
    }

    public struct Thickness
    {
    }

    public struct GridLength
    {
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public ControlTemplate Template { get; set; }
    }

    public class ItemsControl : Control
    {
    }

    public class HeaderedItemsControl : ItemsControl
    {
    }

    public class ListBox : Primitives.Selector
    {
    }

    public class TreeView : ItemsControl
    {
    }

    public class DataGrid : ItemsControl
    {
    }

    public class DataGridTextColumn
    {
    }

    public abstract class Panel : FrameworkElement
    {
    }

    public class StackPanel : Panel
    {
    }

    public class Grid : Panel
    {
    }

    public class ColumnDefinition
    {
    }

    public class DockPanel : Panel
    {
    }

    public class WrapPanel : Panel
    {
    }

    public class ScrollViewer : ContentControl
    {
    }

    // in WPF über HeaderedContentControl
    public class GroupBox : ContentControl
    {
    }

    public class TextBox : Control
    {
    }

    public class TextBlock : FrameworkElement
    {
    }

    public class Label : ContentControl
    {
    }

    public class Image : FrameworkElement
    {
    }

    public class Border : FrameworkElement
    {
    }

    public class Button : Primitives.ButtonBase
    {
    }

    public class CheckBox : Primitives.ToggleButton
    {
    }

    public class RadioButton : Primitives.ToggleButton
    {
    }

    public class ComboBox : Primitives.Selector
    {
    }

    public class DatePicker : Control
    {
    }

    public class Calendar : Control
    {
    }

    public class DatePickerDateValidationErrorEventArgs : EventArgs
    {
    }

    public enum CalendarMode
    {
        Month = 0,
        Year = 1,
        Decade = 2
    }

    public class DataTemplateSelector
    {
    }

    public abstract class ValidationRule
    {
    }

    // Typ eines Feldes von VmWordVorlageBearbeiten (013); in WPF über ActiveXHost
    public sealed class WebBrowser : System.Windows.Interop.HwndHost
    {
    }
}

namespace System.Windows.Controls.Primitives
{
    public abstract class Selector : ItemsControl
    {
    }

    public abstract class ButtonBase : ContentControl
    {
    }

    public class ToggleButton : ButtonBase
    {
    }

    public class RepeatButton : ButtonBase
    {
    }

    public class Popup : FrameworkElement
    {
    }

    public class UniformGrid : Panel
    {
    }

    public class StatusBar : ItemsControl
    {
    }

    public enum PlacementMode
    {
        MousePoint = 8
    }
}

namespace System.Windows.Documents
{
    public sealed class FixedPage : FrameworkElement
    {
    }

    public class FixedDocument
    {
    }

    public class FixedDocumentSequence
    {
    }
}

namespace System.Windows.Shapes
{
    public sealed class Path : FrameworkElement
    {
    }

    public sealed class Line : FrameworkElement
    {
    }
}

namespace System.Windows.Interop
{
    public abstract class HwndHost : FrameworkElement
    {
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
    }

    public interface IMultiValueConverter
    {
    }
}

namespace System.Windows.Markup
{
    public interface IStyleConnector
    {
    }
}
