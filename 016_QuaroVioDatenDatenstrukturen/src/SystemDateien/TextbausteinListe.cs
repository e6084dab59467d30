/*
 * List of Textbaustein records serialized as VFPData, with filtering by category and sorting by
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class TextbausteinListe : List<Textbaustein>
    {
        /// <summary>
        /// For a null or empty kat, this list itself is sorted in place and returned. Otherwise a
        /// new filtered list is sorted, and the original keeps its order.
        /// </summary>
        public TextbausteinListe filtereKategorie(string kat)
        {
            TextbausteinListe lst = this;

            if (!string.IsNullOrEmpty(kat))
            {
                lst = TextbausteinListe.konvertiereListe(this.Where(x => x.kategorieSrl.Equals(kat)).ToList());
            }

            lst.Sort((a, b) => a.BezeichnungTestbaustein.CompareTo(b.BezeichnungTestbaustein));

            return lst;
        }

        /// <summary>
        /// Copies the references into a new TextbausteinListe, so a LINQ result gains this list
        /// type's methods.
        /// </summary>
        public static TextbausteinListe konvertiereListe(List<Textbaustein> lst)
        {
            TextbausteinListe tbsListe = new TextbausteinListe();

            foreach (Textbaustein tb in lst)
            {
                tbsListe.Add(tb);
            }

            return tbsListe;
        }
    }
}
