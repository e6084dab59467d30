// Steht zur Laufzeit unter Mono für die Bibliothek System.Printing (nicht bei Mono dabei): nur der Typ PrintQueue, den
// ein Feld einer Hilfsklasse von ListeDrucker (017, der Standarddrucker) trägt, das ein Durchlauf aller Typen
// (AllgemeineFunktionen.ladeKlassen) beim Laden der Klasse auflöst. Beim Übersetzen gilt die echte Bibliothek.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Printing
{
    public class PrintQueue
    {
    }
}
