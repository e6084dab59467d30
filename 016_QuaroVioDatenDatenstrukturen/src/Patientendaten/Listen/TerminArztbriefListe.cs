/*
 * Holds TerminArztbrief entries and treats their recipients as one flat sequence.
 * anzahlDatensaetze sums the listeEmpfaenger counts, and holeIndizes maps a flat position back to
 * an entry and a recipient. Entries are removed by matching the string form of idDruckliste.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Klassen.Statistik;
using QuaroVio.Allgemein.Statistik;
using QuaroVio.Allgemein.Statistik.Listen;
using QuaroVio.Daten.Datenstrukturen.DauerhafteKlassen;


namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    public class TerminArztbriefListe : List<TerminArztbrief>
    {
        public void entferneElement(string idEintrag)
        {
            this.Remove(this.Where(x => x.idDruckliste.ToString().Equals(idEintrag)).FirstOrDefault());
        }

        public int anzahlDatensaetze()
        {
            int anzahl = 0;

            foreach (TerminArztbrief termin in this)
            {
                anzahl += termin.listeEmpfaenger.Count;
            }

            return anzahl;
        }

        public void terminDazu(TerminArztbrief neuerTermin)
        {
            this.Add(neuerTermin);
        }

        /// <summary>
        /// Walks running totals: with recipient counts 2 and 3, index 3 is not below the first
        /// total 2 but is below 5, giving (1, 1); an index at or beyond the total returns (0, 0).
        /// </summary>
        public (int patNr, int TerminNr) holeIndizes(int index)
        {
            int pNr = 0, tNr = 0, anzNew = 0, anzOld = 0;

            for (int i = 0; i < Count; i++)
            {
                anzNew = anzNew + this[i].listeEmpfaenger.Count;
                if (index < anzNew)
                {
                    pNr = i;
                    tNr = index - anzOld;
                    break;
                }

                anzOld = anzNew;
            }

            return (pNr, tNr);
        }
    }
}
