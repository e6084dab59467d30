using System.Configuration;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Zugriff auf die Einstellungen des Programms (appSettings der Konfigurationsdatei des
    /// laufenden Programms, z.B. QuaroVio.Server.exe.config: DirectoryPath, EinstellungSprache)
    /// </summary>
    public static class Konfiguration
    {
        /// <summary>
        /// Lädt den Wert einer Einstellung
        /// </summary>
        /// <param name="schluessel">Name der Einstellung (key in appSettings)</param>
        /// <returns>Wert der Einstellung, null wenn sie nicht gesetzt ist</returns>
        public static string ladeEinstellung(string schluessel)
        {
            return ConfigurationManager.AppSettings[schluessel];
        }
    }
}
