/*
 * Collection of Word templates. It can be sorted by position or by name, searched by id or name,
 * built from a plain list, and renumbered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief
{
    /// <summary>
    /// Liste der Worddokumente
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class WordvorlageListe : List<Wordvorlagen>
    {

        public void SortiereReihenfolge()
        {
            this.Sort(new Comparison<Wordvorlagen>((a, b) => { return a.Reihenfolge.CompareTo(b.Reihenfolge); }));
        }

        public void SortiereAlphabetisch()
        {
            this.Sort(new Comparison<Wordvorlagen>((a, b) => { return a.Bezeichnung.CompareTo(b.Bezeichnung); }));
        }

        public int HoleMaximaleReihenfolge()
        {
            int retVal = 0;
            // An empty list yields 0, because Max throws on an empty sequence.
            if (this.Count <= 0)
            {

                return retVal;
            }

            retVal = this.Max(x => x.Reihenfolge);
            return retVal;
        }

        public Wordvorlagen HoleWordvorlage(int id)
        {
            // Returns the first template with this id, or null when none has it.
            return this.Where(x => x.ArztbriefvorlageID == id).FirstOrDefault();
        }

        public Wordvorlagen HoleWordvorlage(string bez)
        {
            return this.Where(x => x.Bezeichnung == bez).FirstOrDefault();
        }

        public static WordvorlageListe konvertiereListe(List<Wordvorlagen> lst)
        {
            WordvorlageListe lstretVal = new WordvorlageListe();
            foreach (Wordvorlagen item in lst)
            {
                lstretVal.Add(item);
            }
            return lstretVal;
        }

        public void PasseReihenfolgeAn()
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Renumbers the positions as 1, 2, 3 and so on in the current list order, which
                // closes any gaps.
                this[i].Reihenfolge = i + 1;
            }
        }
    }
}
