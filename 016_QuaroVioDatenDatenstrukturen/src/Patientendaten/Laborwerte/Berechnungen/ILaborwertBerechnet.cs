using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.FehlerKlassen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Laborwerte.Berechnungen
{
    /// <summary>
    /// A lab value that is computed from other values instead of being entered.
    /// </summary>
    public interface ILaborwertBerechnet : ILaborwert
    {
        /// <summary>
        /// Berechne has to run before ErstelleWertFuerArztbrief so that the letter shows the
        /// current result.
        /// </summary>
        void Berechne();

        /// <summary>
        /// Erstelle den Wert für den Arztbrief
        /// </summary>
        /// <returns></returns>
        FeldDefinition ErstelleWertFuerArztbrief();
    }
}
