using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    /// <summary>
    /// Input for patient selection: candidate list, a surname search term, and patients to exclude
    /// from the choice.
    /// </summary>
    public class PatientenAuswahl
    {
        /// <summary>
        /// Liste mit Patientenstämmen, aus der die Auswahl getroffen werden soll
        /// </summary>
        public StammListe patienten { get; set; }
        public string suchkriteriumNachname { get; set; }

        /// <summary>
        /// Liste mit Stammdaten, die nicht ausgewählt werden sollen
        /// </summary>
        public StammListe lstAusschluss { get; set; }
    }
}
