// Steht zur Laufzeit unter Mono für die Bibliothek ReachFramework (nicht bei Mono dabei): nur die Aufzählung
// System.Printing.PageOrientation, der Typ der Seitenausrichtung von DruckAuswahlBasis (003), den ein Durchlauf aller
// Typen (AllgemeineFunktionen.ladeKlassen) beim Laden der Klasse auflöst. Werte wie in WPF; beim Übersetzen gilt die
// echte Bibliothek.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Printing
{
    public enum PageOrientation
    {
        Unknown = 0,
        Landscape = 1,
        Portrait = 2,
        ReverseLandscape = 3,
        ReversePortrait = 4
    }
}
