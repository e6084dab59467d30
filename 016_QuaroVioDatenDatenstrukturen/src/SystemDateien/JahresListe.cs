/*
 * Holds a list of Jahr entries, serialized as the VFPData collection, and answers queries over it:
 * sorting by jahresZahl, summing tageAnzeige for all years or only the years before a given one,
 * lookup by year number, and finding the earliest or latest year. holeMinimum and holeMaximum sort
 * the list itself ascending before reading its first or last element. Calling them therefore
 * reorders the list for everyone who reads it later. On an empty list they return a new Jahr for
 * the year of Konstanten.Sonstige.AKTUELLESDATUM instead of null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class JahresListe : List<Jahr>
    {
        public JahresListe()
            : base()
        {
        }

        /// <summary>
        /// Any direction other than Absteigend sorts ascending.
        /// </summary>
        public void sortiereListeJahr(AuflistungenAllgemein.richtungSortierung sortierRichtung)
        {
            if (sortierRichtung == AuflistungenAllgemein.richtungSortierung.Absteigend)
            {
                Sort(vergleicheJahreAbsteigend);
            }
            else
            {
                Sort(vergleicheJahreAufsteigend);
            }
        }

        /// <summary>
        /// Returns 1 when jahr1's year is greater than or equal to jahr2's, otherwise -1. For
        /// example, 2020 against 2019 gives 1, so 2019 is placed first.
        /// </summary>
        int vergleicheJahreAufsteigend(Jahr jahr1, Jahr jahr2)
        {
            if (jahr1.jahresZahl >= jahr2.jahresZahl)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Mirrors the ascending comparison with the arguments swapped. For example, 2020 against
        /// 2019 gives -1, so 2020 is placed first.
        /// </summary>
        int vergleicheJahreAbsteigend(Jahr jahr1, Jahr jahr2)
        {
            if (jahr2.jahresZahl >= jahr1.jahresZahl)
            {
                return 1;
            }

            return -1;
        }

        /// <summary>
        /// Adds up tageAnzeige over every entry and returns 0 for an empty list.
        /// </summary>
        public int holeTageAnzeigeGesamt()
        {
            int gesamtAnzahl = 0;

            foreach (Jahr jahr in this)
            {
                gesamtAnzahl += jahr.tageAnzeige;
            }

            return gesamtAnzahl;
        }

        /// <summary>
        /// True when at least one entry has this jahresZahl. The Count call runs the filter over
        /// the whole list.
        /// </summary>
        public bool enthaeltJahr(int jahresZahl)
        {
            bool gefunden = false;

            if (this.Where(jahr => jahr.jahresZahl.Equals(jahresZahl)).Count() > 0)
            {
                gefunden = true;
            }

            return gefunden;
        }

        /// <summary>
        /// Returns the first entry with the given year in the list's current order, or null when no
        /// entry matches.
        /// </summary>
        public Jahr holeJahr(int jahresZahl)
        {
            Jahr jahr = null;
            var jahre = this.Where(j => j.jahresZahl.Equals(jahresZahl));

            if (jahre.Count() > 0)
            {
                jahr = jahre.First();
            }

            return jahr;
        }

        public Jahr holeMinimum()
        {
            Jahr jahr = null;

            sortiereListeJahr(AuflistungenAllgemein.richtungSortierung.Aufsteigend);

            if (this.Count > 0)
            {
                jahr = this[0];
            }

            if (jahr == null)
            {
                jahr = new Jahr(Konstanten.Sonstige.AKTUELLESDATUM.Year);
            }

            return jahr;
        }

        public Jahr holeMaximum()
        {
            Jahr jahr = null;

            // After the ascending sort, the largest year sits at the last index.
            sortiereListeJahr(AuflistungenAllgemein.richtungSortierung.Aufsteigend);

            if (this.Count > 0)
            {
                jahr = this[this.Count - 1];
            }

            if (jahr == null)
            {
                jahr = new Jahr(Konstanten.Sonstige.AKTUELLESDATUM.Year);
            }

            return jahr;
        }

        /// <summary>
        /// Only years strictly before jahresZahl are counted. For example, entries 2019 with 10
        /// days and 2020 with 5 days, queried with 2020, give 10.
        /// </summary>
        public int holeTageVorJahr(int jahresZahl)
        {
            int anzahl = 0;

            foreach(Jahr pJahr in this)
            {
                if(pJahr.jahresZahl < jahresZahl)
                {
                    anzahl += pJahr.tageAnzeige;
                }
            }

            return anzahl;
        }
    }
}
