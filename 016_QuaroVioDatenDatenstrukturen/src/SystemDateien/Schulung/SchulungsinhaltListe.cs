/*
 * A list of training-content entries from the patient record: it sorts them by reihenfolge, can
 * mark every entry as trained, and writes each entry's value back into the record.
 */
using System;
using System.Collections.Generic;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Schulung
{
    public class SchulungsinhaltListe : List<Schulungsinhalt>
    {
        /// <summary> Sortiert nach der Reihenfolge </summary>
        public void sortiereReihenfolge()
        {
            // Sorts in ascending order, so the lowest reihenfolge comes first. List.Sort is not
            // stable, so entries with equal numbers may change places.
            Sort(delegate(Schulungsinhalt a, Schulungsinhalt b) { return a.reihenfolge.CompareTo(b.reihenfolge); });
        }

        public void setzeKomplettGeschult()
        {
            foreach (Schulungsinhalt item in this)
            {
                // Every entry gets the Ja option; nothing is written to the record until
                // schreibeSchulungsWerte is called.
                item.wertSchulung = AuswahlOptionen.Klassen.JaNein.holeOptionJa();
            }
        }


        public void schreibeSchulungsWerte(Patientendaten.Schulung schulung)
        {
            foreach (Schulungsinhalt item in this)
            {
                // Each entry writes its value into the record property named by bezEigenschaft, so
                // that name must match a settable property of the record.
                schulung.setzeObjekt(item.bezEigenschaft,item.wertSchulung);
            }
        }
    }
}
