/*
 * Holds relatives' course entries, each keyed by an examination date and an original date. Entries
 * are built from a TerminListe through the implicit conversion, looked up or replaced by date, and
 * reordered by sortiereFuerSpeicherung before saving. That reordering places entries already in
 * the database first, and moves entries whose dates were swapped with one another to the very
 * front.
 */
using QuaroVio.Daten.Allgemein.Auflistungen;
using QuaroVio.Daten.Funktionen.Kopierer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class VerwandterVerlaufListe : List<QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandteVerlauf>
    {

        /// <summary>
        /// Liste wird sortiert und die verwandten Verlaufsdaten ganz nach vorne gestellt, falls vorhanden
        /// </summary>
        public void sortiereFuerSpeicherung()
        {
            // Selects loaded database entries whose examination date differs from their original
            // date. This query is lazy, so Count and the foreach each evaluate it again.
            IEnumerable<QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandteVerlauf> vertraeglicheDatenSuche = this.Where(verl => verl.datenGeladen == true && verl.datenInDatenbank == true && !verl.untersuchungsdatum.Equals(verl.datumOriginal));
            List<VerwandteVerlauf> bearbeitetiereListenElemente = new List<VerwandteVerlauf>();
            // Only with at least two changed entries can dates have been swapped. An entry is kept
            // when its old date is now used by another entry.
            if (vertraeglicheDatenSuche.Count() >= 2)
            {
                foreach (VerwandteVerlauf ver in vertraeglicheDatenSuche)
                {

                    // Example: X moves from 1.3 to 5.3 and Y from 5.3 to 1.3, so both are
                    // collected, X first.
                    if (enthaeltUntersuchung(ver.datumOriginal))
                    {
                        bearbeitetiereListenElemente.Add(ver);
                    }
                }
            }

            // Descending on the bool, so database entries come first. List.Sort is unstable, so
            // the order inside each group can change.
            Sort((a, b) => b.datenInDatenbank.CompareTo(a.datenInDatenbank));
            // Collected into a separate list because moving items while enumerating this list
            // would throw. The last collected item ends up first, which gives Y, X in the example.
            foreach (VerwandteVerlauf verl in bearbeitetiereListenElemente)
            {
                this.setzeAnBeginn(verl);
            }
        }

        /// <summary>
        /// Ersetzt vorhandene Elemente mit gleichem Original- und Untersuchungsdatum
        /// </summary>
        /// <param name="verlauf"></param>
        public void fuegeHinzu(VerwandteVerlauf verlauf)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                // Every entry matching both dates is replaced, and if none matches, the list stays
                // unchanged.
                if (this[i].datumOriginal.Equals(verlauf.datumOriginal))
                {
                    if (this[i].untersuchungsdatum.Equals(verlauf.untersuchungsdatum))
                    {
                        this[i] = verlauf;
                    }
                }
            }
        }

        /// <summary>
        /// Holt ein Element mit dem gesuchten Datum
        /// </summary>
        /// <param name="untersuchungsdatum">Untersuchungsdatum nach dem gesucht wird</param>
        /// <returns>gibt NULL oder die gefundene Verlaufsdaten zurück</returns>
        public QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandteVerlauf holeVerlauf(DateTime untersuchungsdatum)
        {
            QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandteVerlauf rueckgabe = null;


            // DateTime.Equals compares ticks, so a differing time of day means no match. If
            // nothing matches, null is returned.
            IEnumerable<QuaroVio.Daten.Datenstrukturen.Patientendaten.VerwandteVerlauf> vorhanden =
                    this.Where(verl => verl.untersuchungsdatum.Equals(untersuchungsdatum));
            if (vorhanden.Count() > 0)
            {
                rueckgabe = vorhanden.First();
            }

            return rueckgabe;
        }

        public bool enthaeltUntersuchung(DateTime zuVergleichendesDatum)
        {
            return this.Where(v => v.untersuchungsdatum.Equals(zuVergleichendesDatum)).Count() > 0;
        }

        /// <summary>
        /// Removes the first entry equal to the given one, then reinserts it at index 0.
        /// </summary>
        private void setzeAnBeginn(VerwandteVerlauf verlauf)
        {
            this.Remove(verlauf);
            this.Insert(0, verlauf);
        }

        /// <summary>
        /// Die aus der verwandten Liste geholten Datensätze werden vom Typ TermindatenListe in eine VerwandteVerlauf konvertiert
        /// </summary>
        public static implicit operator VerwandterVerlaufListe(TerminListe liste)
        {
            VerwandterVerlaufListe liste2 = new VerwandterVerlaufListe();
            foreach (Termin termin in liste)
            {
                // Each appointment's course data is copied, then its date and database flag are
                // overwritten from the appointment.
                VerwandteVerlauf verl = BasisDatenKopierer.erstelleKopie<VerwandteVerlauf>(termin.verlauf);
                verl.untersuchungsdatum = termin.untersuchungsDatum;
                verl.datenInDatenbank = termin.datenTerminInDatenbank;
                // An unset original date takes the appointment's date, so a fresh entry counts as
                // unchanged.
                if (verl.datumOriginal.Equals(DateTime.MinValue))
                {
                    verl.datumOriginal = termin.untersuchungsDatum;
                }
                liste2.Add(verl);
            }
            return liste2;
        }
    }
}
