// Steht zur Laufzeit unter Mono für die WPF-Bibliothek PresentationCore (nicht bei Mono dabei).
// Nur für Serverprozesse (Importdienst, Tests), die Datenklassen laden, deren Eigenschaften den Typ
// System.Windows.Visibility tragen; beim Übersetzen gilt die echte Bibliothek. Werte wie in WPF.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2
    }
}
