using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// die Anzeige in der Titelleiste
    /// </summary>
    public static class Titelleiste
    {
        /// <summary>
        /// lädt den Text der Titelleiste aus den Systemeinstellungen
        /// </summary>
        /// <param name="einstellungen">die Systemeinstellungen</param>
        /// <returns>der Text der Titelleiste</returns>
        public static string LadeAnzeigeTitelleiste(Diction einstellungen)
        {
            return einstellungen.klinikName;
        }
    }
}
