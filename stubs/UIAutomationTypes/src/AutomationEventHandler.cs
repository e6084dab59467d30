// Steht zur Laufzeit unter Mono für die Bibliothek UIAutomationTypes (nicht bei Mono dabei): nur der Delegat
// AutomationEventHandler mit seinen Ereignisdaten, der Typ eines Feldes von AutomationBenutzeroberflaeche (002), das ein
// Durchlauf aller Typen (AllgemeineFunktionen.ladeKlassen) beim Laden der Klasse auflöst. Beim Übersetzen gilt die
// echte Bibliothek.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Automation
{
    public delegate void AutomationEventHandler(object sender, AutomationEventArgs e);

    public class AutomationEventArgs : EventArgs
    {
    }
}
