/*
 * Holds Coping records and uses patient number plus examination date as the key for lookup,
 * existence checks and insertion; fuegeHinzu keeps the first record for a key and ignores later
 * ones.
 */
using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Hält die Coping-Daten im Programm verfügar.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class CopingListe : List<Coping>
    {
        /// <summary>
        /// Parameterloser Konstruktor.
        /// </summary>
        public CopingListe() : base() { }

        public bool enthaeltDatensatz(int patNr, DateTime datum)
        {
            return (this.Where(x => x.patnummer.Equals(patNr) && x.untersuchungsdatum.Equals(datum)).Count() > 0);
        }

        /// <summary>
        /// Counts distinct patient numbers, so several records of one patient count once.
        /// </summary>
        public int holeAnzahlPatienten()
        {
            IEnumerable<int> patNum = this.Select(x => x.patnummer).Distinct();
            if (patNum != null)
            {
                return patNum.Count();
            }

            return 0;
        }

        /// <summary>
        /// Ermittelt, den Eintrag für die angegebene PAtientennummer und deren Dokumentationsdatum.
        /// </summary>
        /// <returns>null, wenn nichts gefunden wird</returns>
        public Coping holeEintrag(int patNr, DateTime datum)
        {
            return this.Where(x => x.patnummer.Equals(patNr) && x.untersuchungsdatum.Equals(datum)).FirstOrDefault();
        }

        /// <summary>
        /// When a record with the same patient number and date exists, copingNeu is discarded
        /// silently and the existing one stays.
        /// </summary>
        public void fuegeHinzu(Coping copingNeu)
        {
            if (holeEintrag(copingNeu.patnummer, copingNeu.untersuchungsdatum) == null)
            {
                Add(copingNeu);
            }
        }

    }
}
