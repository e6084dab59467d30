/*
 * A list of Land options that sorts itself by long name, finds entries by exact storage value, and
 * appends a missing country taken from the full country list. It converts from a plain List<Land>,
 * and implicitly to AuswahlListe. Both conversions copy element references into a new list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using QuaroVio.Daten.Allgemein;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen
{
    [CollectionDataContract(Name = "optionenLand", Namespace = "")]
    public class LandListe : List<Land>
    {
        #region public-Methoden
        public LandListe()
        { }

        public void sortiereBezeichnungLang()
        {
            Sort(vergleicheBezeichnungLang);
        }

        private int vergleicheBezeichnungLang(Land land1, Land land2)
        {
            // string.Compare accepts null, so entries without a long name sort first instead of
            // throwing.
            return (string.Compare(land1.bezeichnungLang, land2.bezeichnungLang));
        }

        public bool IstLandVorhanden(string speicherWert)
        {
            // Uses ordinal, case-sensitive ==, so "d" does not find an entry stored as "D".
            return Exists(x => x.speicherWert == speicherWert);
        }

        public Land HoleLand(string speicherWert)
        {
            return this.Where(x => x.speicherWert == speicherWert).FirstOrDefault();
        }

        public void FuegeFehlendesLandHinzu(string speicherwertLandGewaehlt)
        {
            // Nothing is added when the value is already present or is not found in the full
            // sorted list, so repeated calls never create duplicates. An added entry always goes
            // to the end.
            if(!IstLandVorhanden(speicherwertLandGewaehlt))  // dann hinzufügen
            {
                Land landHinzuzufuegen = Land.ladeLaender().HoleLand(speicherwertLandGewaehlt);
                if (landHinzuzufuegen != null)
                {
                    Add(landHinzuzufuegen);
                }
            }
        }

        public static LandListe konvertiereLandListe(List<Land> liste)
        {
            LandListe laenderListe;
            laenderListe = new LandListe();
            foreach (Land land in liste)
            {
                laenderListe.Add(land);
            }

            return laenderListe;
        }

        public static implicit operator AuswahlListe(LandListe liste)
        {
           AuswahlListe optionListe;
           optionListe = new AuswahlListe();
           // ToList<AuswahlOption> produces a new list of the same Land objects, so later changes
           // to the LandListe do not reach the AuswahlListe.
           optionListe.AddRange(liste.ToList<AuswahlOption>());

           return optionListe;
        }
        #endregion
    }
}
