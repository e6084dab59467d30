using System.Diagnostics;
using System.Reflection;
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen
{
    /// <summary>
    /// Beendet den Client oder startet ihn neu (z. B. nach dem Zurückspielen einer Datensicherung
    /// oder nach Systemeinstellungen, die einen Neustart verlangen). Die Abmeldung am Server
    /// machen die Aufrufer vorher.
    /// </summary>
    public static class DPVEnde
    {
        public static void beendeDPV()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Startet das Programm als neuen Prozess und beendet das laufende.
        /// </summary>
        public static void starteDPVNeu()
        {
            Process.Start(Assembly.GetEntryAssembly().Location);
            Application.Current.Shutdown();
        }
    }
}
