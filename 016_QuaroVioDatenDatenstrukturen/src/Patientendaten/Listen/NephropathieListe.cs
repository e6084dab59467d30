/*
 * Keeps Nephropathie examinations identified by their current and original date, and reorders them
 * before saving. sortiereFuerSpeicherung puts stored entries first. It then moves to the front the
 * edited entries whose original date is now another entry's examination date. fuegeHinzu replaces
 * only on a match of both dates, and the lookups search by one date each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class NephropathieListe : List<Nephropathie>
    {
        public NephropathieListe()
        { }

        /// <summary>
        /// Collisions are checked only when at least two loaded, stored entries changed date; with
        /// fewer, nothing is moved. The sort places datenInDatenbank true before false, and
        /// List.Sort is not stable, so order within each group may change. Each collected entry is
        /// then moved to index 0 in turn, so the last one collected ends up first.
        /// </summary>
        public void sortiereFuerSpeicherung()
        {
            //Hole alle UNtersuchungen, deren Datum geaendert wurde
            var geaendertenUntersuchungen = this.Where(nephr => nephr.datenGeladen && nephr.datenInDatenbank &&
                                                                 !nephr.untersuchungsdatum.Equals(nephr.datumOriginal));
            var zuVerschieben = new List<Nephropathie>();
            //UEberpruefe, ob durch die Aenderung potentielle Konflikte entstehen koennten
            if (geaendertenUntersuchungen.Count() >= 2)
            {
                foreach (Nephropathie nephr in geaendertenUntersuchungen)
                {
                    if (enthaeltUntersuchung(nephr.datumOriginal)) //Falls ja: merke fuer den Austausch
                    {
                        zuVerschieben.Add(nephr);
                    }
                }
            }
            //Die betroffenen UNtersuchung nehmen die Plaetze ein, die ihrem Geaenderten Datum zwar entsprechen
            //jedoch noch durch andere Daten "reserviert" sind
            // Liste nach Datenbankstatus sortieren
            Sort((a, b) => b.datenInDatenbank.CompareTo(a.datenInDatenbank));
            foreach (Nephropathie nephr in zuVerschieben)
            {
                //setze die Zielkandidaten an den Beginn der Liste
                setzeAnBeginn(nephr);
            }
        }

        /// <summary>
        /// Replaces the first entry matching both datumOriginal and untersuchungsdatum; if either
        /// differs, the new entry is appended instead.
        /// </summary>
        public void fuegeHinzu(Nephropathie nephropathie)
        {
            bool uebertragen = false;
            int anzahlEintraege = this.Count();
            for (int i = 0; i < anzahlEintraege; i++)
            {
                if (this[i].datumOriginal.Equals(nephropathie.datumOriginal))
                {
                    if (this[i].untersuchungsdatum.Equals(nephropathie.untersuchungsdatum))
                    {
                        this[i] = nephropathie;
                        uebertragen = true;
                        break;
                    }
                }
            }

            if (!uebertragen)
            {
                this.Add(nephropathie);
            }
        }

        /// <summary>
        /// First entry with that original date, or null.
        /// </summary>
        public Nephropathie holeUntersuchungOriginal(DateTime datumOrig)
        {
            Nephropathie ergebnis = null;
            var temp = this.Where(nephr => nephr.datumOriginal.Equals(datumOrig));
            if (temp.Count() > 0)
                ergebnis = temp.First();
            return ergebnis;
        }

        public bool enthaeltUntersuchung(DateTime zuVergleichendesDatum)
        {
            return this.Where(nephr => nephr.untersuchungsdatum.Equals(zuVergleichendesDatum)).Count() > 0;
        }

        /// <summary>
        /// Remove takes out the first equal element before it is reinserted at index 0.
        /// </summary>
        private void setzeAnBeginn(Nephropathie nephropathie)
        {
            Remove(nephropathie);
            Insert(0, nephropathie);
        }

        public void setzeDatum()
        {
        }
    }
}
