/*
 * Holds letter recipients, and erstelleEmpfaengerId decides which entries count as the same
 * recipient. The unique list and the joined recipient string keep the first entry per id, in order
 * of first appearance.
 */
using QuaroVio.Allgemein.Auflistungen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    public class EmpfaengerListe : List<Empfaenger>
    {
        public void sortiereNachname()
        {
            this.Sort((a, b) => a.name.CompareTo(b.name));
        }

        public string holeListeDerEmpfaenger()
        {
            List<string> werte = erstelleListeEindeutigeEmpfaenger()
                                .Select(x => x.erstelleEmpfaengerId())
                                .ToList();

            return String.Join("§", werte);
        }

        public void fuegeHinzu(Stamm stamm)
        {
            // The cast throws if stamm is not an Empfaenger.
            this.Add((Empfaenger)stamm);
        }

        public void entferneEmpfaenger(Stamm stamm)
        {
            // Removes all entries of kind Patient whose id equals the patient number of stamm;
            // recipients of other kinds with that id stay.
            this.RemoveAll(x => x.idEmpfaenger == stamm.patnummer && 
                                x.artEmpfaenger == AuflistungenEmpfaenger.artArztbriefempfaenger.Patient);
        }

        public List<Empfaenger> erstelleListeEindeutigeEmpfaenger()
        {
            return this.GroupBy(x => x.erstelleEmpfaengerId())
                       .Select(x => x.First())
                       .ToList();
        }

        /// <summary>
        /// Adds one copy of the first recipient, flagged IstKopie, the given number of times, using
        /// the same copy object each time. Zero or less adds nothing.
        /// </summary>
        public void setzeKopienErsterEmpfaenger(int anzahlKopienErsterEmpfaenger)
        {
            if (anzahlKopienErsterEmpfaenger > 0)
            {
                Empfaenger erstekopie = this[0].erstelleKopieEmpfaenger();
                erstekopie.IstKopie = true;
                for (int i=0;i< anzahlKopienErsterEmpfaenger; i++)
                {
                    this.Add(erstekopie);
                }
            }
        }
    }
}
