/*
 * Holds inpatient days numbered by stationaererBehandlungstag together with a datenGeladen flag.
 * New days are numbered from the list length, and merging replaces days by number and takes over
 * the flag. aktualisiereListe copies the entries and flag into a new list. EntferneTage trims days
 * from the end.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class StationaereTageListe : List<StationaereTage>
    {
        private bool _datenGeladen;

        public bool datenGeladen
        {
            get { return _datenGeladen; }
            set { _datenGeladen = value; }
        }

        public StationaereTageListe()
        { }

        public StationaereTage holeTag(int nummerTag)
        {
            return this.Where(st => st.stationaererBehandlungstag.Equals(nummerTag)).FirstOrDefault();
        }

        public void fuegeNeuenTagHinzu(Stamm stamm, DateTime datum, Signatur signatur)
        {
            StationaereTage stationaererBehandlungstag =
                BasisUntersuchungsdatenPatient.ladeDatensatzFuerBearbeitung<StationaereTage>(null, stamm, datum,
                    signatur);
            // Numbering follows list length, so with three days the new one becomes day 4.
            stationaererBehandlungstag.stationaererBehandlungstag = Count + 1;
            Add(stationaererBehandlungstag);
        }

        /// <summary>
        /// Replaces every day with the same number; a day whose number is not present is not added.
        /// </summary>
        public void fuegeHinzu(StationaereTage stationaer)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                if (this[i].stationaererBehandlungstag.Equals(stationaer.stationaererBehandlungstag))
                {
                    this[i] = stationaer;
                }
            }
        }

        public void fuegeZusammen(StationaereTageListe lstNeu)
        {
            foreach (StationaereTage neu in lstNeu)
            {
                fuegeHinzu(neu);
            }
            // The flag of the merged list overrides this list's flag.
            datenGeladen = lstNeu.datenGeladen;
        }

        public StationaereTageListe aktualisiereListe()
        {
            return aktualisiereListe(this);
        }

        /// <summary>
        /// New list with the same entries and flag as lstBisher, so later adds or removes do not
        /// affect it.
        /// </summary>
        public StationaereTageListe aktualisiereListe(StationaereTageListe lstBisher)
        {
            StationaereTageListe ergebnis = new StationaereTageListe();
            ergebnis.AddRange(lstBisher);
            ergebnis.datenGeladen = lstBisher.datenGeladen;
            return ergebnis;
        }

        public void EntferneTage(int anzahlTage)
        {
            // Drops the last anzahlTage entries: with five days, 2 removes indices 3 and 4. A
            // count above Count or below zero throws.
            this.RemoveRange(Count - anzahlTage, anzahlTage);
        }
    }
}
