/*
 * A list of patients with selection helpers. Callers can test for any selected patient and filter
 * the selected ones into a plain List or into a new list of this type. They can also get the
 * distinct sorted numbers and remove patients by number.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenintegritaet.Datenstrukturen
{
    public class DatenintegritaetPatientListe : List<DatenintegritaetPatient>
    {
        public bool EnhaeltSelektierteDatensaetze()
        {
            // Returns false for an empty list.
            return Exists(x => x.IstSelektiert);
        }

        public List<DatenintegritaetPatient> FiltereSelektierteDatensaetze()
        {
            return this.Where(x => x.IstSelektiert).ToList();
        }

        /// <summary>
        /// The new list holds the same patient objects, so changes made through it also show in
        /// this list.
        /// </summary>
        public DatenintegritaetPatientListe FiltereSelektierteDatensaetzeUndWandleUm()
        {
            var ausgabe = new DatenintegritaetPatientListe();

            var selektiert = FiltereSelektierteDatensaetze();
            ausgabe.AddRange(selektiert);

            return ausgabe;
        }

        public List<int> ErmittlePatientennummern()
        {
            return this.Select(x => x.Patientennummer).Distinct().OrderBy(x => x).ToList();
        }

        public void EntfernePatienten(DatenintegritaetPatient patient)
        {
            // Matching is by patient number, not by reference, so every entry with that number is
            // removed: two entries for 17 both go.
            RemoveAll(x => x.Patientennummer == patient.Patientennummer);
        }
    }
}
