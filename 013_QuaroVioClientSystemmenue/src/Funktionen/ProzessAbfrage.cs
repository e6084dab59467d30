using System.Diagnostics;
using System.Linq;

namespace QuaroVio.Client.Systemmenue.ViewModels
{
    /// <summary>
    /// fragt laufende Prozesse ab
    /// </summary>
    public static class ProzessAbfrage
    {
        /// <summary>
        /// holt den laufenden Prozess mit dem Namen
        /// </summary>
        /// <param name="name">der Prozessname</param>
        /// <returns>der Prozess oder null, wenn er nicht läuft</returns>
        public static Process holeProzess(string name)
        {
            return Process.GetProcessesByName(name).FirstOrDefault();
        }
    }
}
