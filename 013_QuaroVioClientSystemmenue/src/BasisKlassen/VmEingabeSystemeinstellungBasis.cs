using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Systemmenue.BasisKlassen
{
    /// <summary>
    /// Basis der Eingabe-ViewModels des Systemmenüs (Arztbriefvorlage, Einheitendefinition,
    /// Grafikprofil, Watchdog, Zusammenfassungsprofil): Speichern, Abbrechen und Schließen kommen
    /// aus VmEingabeBasis.
    /// </summary>
    public abstract class VmEingabeSystemeinstellungBasis : VmEingabeBasis
    {
    }
}
