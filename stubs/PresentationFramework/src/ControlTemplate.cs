// Steht zur Laufzeit unter Mono für die WPF-Klasse System.Windows.Controls.ControlTemplate (PresentationFramework).
// Nur der Typ: DPVBenutzer (002) hat ein Feld dieses Typs, das der Anmeldedienst beim Laden der Klasse braucht;
// auf dem Server wird es nie gesetzt. Beim Übersetzen gilt die echte Bibliothek.
namespace System.Windows.Controls
{
    public class ControlTemplate
    {
    }
}
