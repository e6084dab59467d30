/*
 * Holds the blocks of a doctor's letter. It sorts them by reihenfolge, marks blocks as excluded by
 * key, and sets the Word output flag on all of them. It also loads data into each block that is
 * not excluded, sharing one loaded set of field definitions.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief
{
    /// <summary>
    /// Liste der Arztbriefblöcke
    /// </summary>
    [CollectionDataContract(Name = "optionenArztbriefBlock", Namespace = "")]
    public class ArztbriefBlockListe : List<ArztbriefBlock>
    {

        /// <summary>
        /// nachträgliche Sortierung nach laden aus der Datei
        /// </summary>
        public void sortiereBloecke()
        {
            // Sorts in ascending reihenfolge. List.Sort is not stable, so blocks with equal
            // reihenfolge may change their relative order.
            this.Sort(new Comparison<ArztbriefBlock>((a, b) => { return a.reihenfolge.CompareTo(b.reihenfolge); }));
        }



        /// <summary>
        /// Lädt die Werten aus der Datenbank in jeden Block (gegebenenfalls die Subblöcke)
        /// </summary>
        /// <param name="stamm">aktueller Patient</param>
        /// <param name="termin">aktueller Termin</param>
        public void ladeArztbriefDaten(Stamm stamm, Termin termin)
        {
            // Field definitions are loaded once and shared by all blocks; each block picks out its
            // own by key.
            FeldDefinitionenListe lstFelddefinitionen = FeldDefinition.ladeFeldDefinitionen();

            // Excluded blocks are skipped and keep their previous felder.
            foreach (ArztbriefBlock block in this.Where(x => x.ausschluss == false))
            {
                block.ladeArztbriefWerte(stamm, termin, lstFelddefinitionen);
            }
        }



        public void setzeAusschluss(ArztbriefBlock blockAusschluss)
        {
            // Matches by schluessel, not by reference. The key must exist in this list; if it does
            // not, Find returns null and the assignment throws.
            this.Find(x => x.schluessel == blockAusschluss.schluessel).ausschluss = true;
        }

        public void setzeAusschluss(ArztbriefBlockListe lstAusschluss)
        {
            lstAusschluss.ForEach(x =>
            {
                this.Find(y => y.schluessel == x.schluessel).ausschluss = true;
            });
        }

        public void setzeAusgabeWord(bool ausgabeWord)
        {
            this.ForEach(x =>
            {
                x.ausgabeUeberWord = ausgabeWord;
            });
        }
    }
}
