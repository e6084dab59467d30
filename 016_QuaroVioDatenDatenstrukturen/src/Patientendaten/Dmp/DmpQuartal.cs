using System;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Dmp
{
    /// <summary>
    /// Klasse als Zusatz für TerminListe, wenn die Quartale für das DMP gebildet werden müssen
    /// </summary>
    public class DmpQuartal 
    {

        #region Properties

        /// <summary>
        /// Name des Quartals
        /// </summary>
        public String nameQuartal { get; set; }

        /// <summary>
        /// Datum des Quartalsstart
        /// </summary>
        public DateTime datumQuartal { get; set; }

        /// <summary>
        /// Quartalsjahr
        /// </summary>
        public int jahr { get; set; }

        /// <summary>
        /// Zahl des Quartals
        /// </summary>
        public int quartal { get; set; }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor mit Start des Quartals
        /// </summary>
        /// <param name="datum">Quartalsstart</param>
        public DmpQuartal(DateTime datum)
        {
            // Year and quarter come from the given date itself. For example, 2023-05-14 gives
            // quarter 2 and jahr 2023, and datumQuartal stays 2023-05-14 rather than the quarter
            // start.
            jahr = datum.Year;
            quartal = datum.Quartal();
            datumQuartal = datum;
            // Display name is "<quarter>. <localized 'wbQuartal'> <year>", for example "2. Quartal
            // 2023" when the text resource reads Quartal.
            nameQuartal = quartal.ToString() + ". " + SprachDateien.ladeZeichenKetten("wbQuartal") + " " + jahr.ToString();
        }

        #endregion
    }
}
