using System;
using System.IO;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Hilfsfunktionen für Pfade, Ordner- und Dateinamen
    /// </summary>
    public static class Pfad
    {
        /// <summary>
        /// Erzeugt einen zufälligen Ordnernamen
        /// </summary>
        /// <returns>Ordnername ohne Pfad</returns>
        public static string OrdnerNameZufaellig()
        {
            return Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
        }

        /// <summary>
        /// Ersetzt die Endung einer Datei
        /// </summary>
        /// <param name="pfadDatei">Pfad der Datei</param>
        /// <param name="dateiEndung">die neue Endung mit Punkt, z.B. ".fpt"</param>
        /// <returns>Pfad mit der neuen Endung</returns>
        public static string ErsetzeDateiendung(string pfadDatei, string dateiEndung)
        {
            return Path.ChangeExtension(pfadDatei, dateiEndung);
        }

        /// <summary>
        /// Erstellt einen noch nicht vorhandenen Dateinamen im temporären Ordner des Systems
        /// </summary>
        /// <param name="dateiEndung">die Endung mit Punkt, z.B. ".zip"</param>
        /// <returns>vollständiger Pfad der temporären Datei</returns>
        public static string TemporaereDatei(string dateiEndung)
        {
            return TemporaereDatei(Path.GetTempPath(), dateiEndung);
        }

        /// <summary>
        /// Erstellt einen noch nicht vorhandenen Dateinamen im angegebenen Ordner
        /// </summary>
        /// <param name="verzeichnis">der Ordner der temporären Datei</param>
        /// <param name="dateiEndung">die Endung mit Punkt, z.B. ".xml"</param>
        /// <returns>vollständiger Pfad der temporären Datei</returns>
        public static string TemporaereDatei(string verzeichnis, string dateiEndung)
        {
            string pfadDatei;
            do
            {
                pfadDatei = Path.Combine(verzeichnis, Guid.NewGuid().ToString("N") + dateiEndung);
            }
            while (File.Exists(pfadDatei));
            return pfadDatei;
        }

        /// <summary>
        /// Prüft, ob im Ordner Dateien angelegt werden dürfen
        /// </summary>
        /// <param name="pfad">der zu prüfende Ordner</param>
        /// <returns>true, wenn eine Datei angelegt und wieder gelöscht werden konnte</returns>
        public static bool PruefeSchreibrechte(string pfad)
        {
            try
            {
                string pfadDatei = TemporaereDatei(pfad, ".tmp");
                using (File.Create(pfadDatei, 1, FileOptions.DeleteOnClose))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
