using static QuaroVio.Allgemein.Auflistungen.AuflistungenInsulinTherapie;
using QuaroVio.Daten.Datenzugriff;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Has no data contract attribute, unlike the other lists here.
    /// </summary>
    public class BasisInsulinTherapieListe : List<BasisInsulinTherapie>
    {
        /// <summary>
        /// Konstruktor für die Vererbung
        /// </summary>
        public BasisInsulinTherapieListe()
        {
        }

        /// <summary>
        /// Holt eine Insulintherapie-Variante
        /// </summary>
        /// <param name="artInsulintherapie">Insulintherapieart, die gehäol werden soll</param>
        /// <returns>Insulintherapie, wenn NULL dann nicht gefunden</returns>
        public BasisInsulinTherapie holeInsulintherapie(artInsulinTherapie artInsulintherapie)
        {
            BasisInsulinTherapie rueckgabe = null;


            IEnumerable<BasisInsulinTherapie> vorhanden =
                    this.Where(therap => therap.artInsulintherapie.Equals(artInsulintherapie));
            // Returns the first therapy of this kind; further ones with the same kind are ignored.
            if (vorhanden.Count() > 0)
            {
                rueckgabe = vorhanden.First();
            }

            return rueckgabe;
        }

        /// <summary>
        /// Holt eine Insulintherapie-Variante
        /// </summary>
        /// <param name="datum">Insulintherapiedatum, das geholt werden soll</param>
        /// <returns>Insulintherapie, wenn NULL dann nicht gefunden</returns>
        public BasisInsulinTherapie holeInsulintherapie(DateTime datum)
        {
            BasisInsulinTherapie rueckgabe = null;


            IEnumerable<BasisInsulinTherapie> vorhanden =
                    this.Where(therap => therap.untersuchungsdatum.Equals(datum));
            // Full DateTime match; the first entry with this date wins.
            if (vorhanden.Count() > 0)
            {
                rueckgabe = vorhanden.First();
            }

            return rueckgabe;
        }
        /// <summary>
        /// Fügt Insulintherapie Element ans Ende der Liste hinzu wenn nicht vorhanden ansonsten ersetzt er ihn
        /// </summary>
        /// <param name="therapie">zu aktualisierende Insulintherapie</param>
        public void fuegeHinzu(BasisInsulinTherapie therapie)
        {
            for (int i = 0; i < this.Count(); i++)
            {
                // The key is kind, original date and examination date together; only the first
                // match is replaced, by the same object without a copy.
                if (this[i].artInsulintherapie.Equals(therapie.artInsulintherapie))
                {
                    if (this[i].datumOriginal.Equals(therapie.datumOriginal))
                    {
                        if (this[i].untersuchungsdatum.Equals(therapie.untersuchungsdatum))
                        {
                            this[i] = therapie;
                            return;
                        }
                    }
                }
            }
            // With no full key match the object itself is appended, so a changed date makes a
            // second entry.
            this.Add(therapie);
        }

    }
}
