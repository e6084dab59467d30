/*
 * Outer list of training-program groups, as filled by Schulungsprogramm.ladeListe. It sends each
 * group's values to the patient record and skips null groups.
 */
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    public class SchulungsprogrammListeListe : List<SchulungsprogrammListe>
    {
        private SchulungsprogrammListe _lstSchulungsprogramm;
        public SchulungsprogrammListe lstSchulungsprogramm
        {
            get
            {
                return _lstSchulungsprogramm;
            }
            set
            {
                _lstSchulungsprogramm = value;
            }
        }

        /// <summary>
        /// Writes the groups in list order, so if two groups hold the same bezEigenschaft, the
        /// value from the later group is the one that stays.
        /// </summary>
        public void schreibeSchulungsWerte(Patientendaten.Schulung schulung)
        {
            foreach (SchulungsprogrammListe programm in this)
            {
                // Each group writes its own entries; a null group added by ladeListe is skipped
                // here.
                if (programm != null)
                    programm.schreibeSchulungsWerte(schulung);
            }
        }

    }
}
