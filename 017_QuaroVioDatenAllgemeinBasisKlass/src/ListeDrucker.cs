using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Printing;

namespace QuaroVio.Daten.Allgemein.BasisKlassen
{
    /// <summary>
    /// Verwaltet die PDrucker in einer Liste als Liste vom Typ Drucker
    /// </summary>
    public class ListeDrucker : List<Drucker>
    {
        /// <summary>
        /// Holds the printer name, not a Drucker instance, so the selection survives reloading the
        /// list and is matched by bezeichnungDrucker.
        /// </summary>
        string _ausgewaehlterDrucker;

        /// <summary>
        /// Entferne die Auswahl für alle anderen Drucker und merke den übergebenen als ausgewählt
        /// </summary>
        public void entferneAusgewaehlt(Drucker drucker)
        {
            // The passed printer itself is left untouched; its own ausgewaehlt flag is expected to
            // be set by the caller.
            this.Where((x) => x != drucker).ToList().ForEach((y) => y.ausgewaehlt = false);
            _ausgewaehlterDrucker = drucker.bezeichnungDrucker;

        }
        /// <summary>
        /// Setze den gemerkten Drucker als ausgewählt
        /// </summary>
        void setzeAusgewaehltenDrucker()
        {
            // Only the first name match is marked. If the remembered name is not installed,
            // nothing is marked and the name is kept.
            var druckerausgewaehlt = this.Where((x) => x.bezeichnungDrucker == _ausgewaehlterDrucker).FirstOrDefault();
            if (druckerausgewaehlt != null)
            {
                druckerausgewaehlt.ausgewaehlt = true;
            }
        }
        /// <summary>
        /// Holt den aktuell aktiven Drucker
        /// </summary>
        /// <returns></returns>
        public string holeausgewaehltenDrucker()
        {
            return _ausgewaehlterDrucker;
        }
        /// <summary>
        /// Holt den Standarddrucker des Computers
        /// </summary>
        /// <returns>PDrucker</returns>
        public Drucker HoleStandardDrucker()
        {
            // If the default queue's FullName differs from the InstalledPrinters string, the
            // lookup returns null.
            var standardDrucker = LocalPrintServer.GetDefaultPrintQueue();
            return this.Where((x) => x.bezeichnungDrucker == standardDrucker.FullName).FirstOrDefault();
        }
        /// <summary>
        /// Läd die Drucker aus dem Installierten Drucker Auflistung
        /// </summary>
        public static ListeDrucker ladeDrucker(string nameDruckerAusgewaehlt = null)
        {
            ListeDrucker drucker = new ListeDrucker();
            // Set before the loop so that setzeAusgewaehltenDrucker can mark the matching entry
            // after all printers are added.
            drucker._ausgewaehlterDrucker = nameDruckerAusgewaehlt;
            foreach (var item in PrinterSettings.InstalledPrinters)
            {
                drucker.Add(new Drucker(drucker) { bezeichnungDrucker = item.ToString(), ausgewaehlt = false });
            }
            drucker.setzeAusgewaehltenDrucker();
            return drucker;
        }
    }    
}
