using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Dmp
{
    /// <summary>
    /// Liste von Quartalen des DMP nach Terminen gebildet
    /// </summary>
    public class DmpQuartalListe : List<DmpQuartal>
    {
        #region Methoden 

        #region private Methoden

        /// <summary>
        /// Prüfen, ob das Datum des Termins in Termin schon einem Datum in einem bekannten Quartal entspricht. Wenn nicht, neues Quartal anlegen
        /// </summary>
        private void fuegeTerminHinzu(Termin termin)
        {
            // bereits angezeigtes Quartal ?
            if (this.Where(x => x.jahr == termin.untersuchungsDatum.Year && x.quartal == termin.untersuchungsDatum.Quartal()).FirstOrDefault() == null)
            {
                // noch nicht angezeigtes Quartal
                Add(new DmpQuartal(termin.untersuchungsDatum));
            }
        }

        #endregion

        #region statische Methoden 

        /// <summary>
        /// Rückgabe der Quartale, die sich aus den vorhandenen Terminen des Diabetikers ergeben und ausgewählt werden können 
        /// Eintrittsdatum DMP muss am Anfang eines Quartals übergeben werden
        /// </summary>
        /// <param name="listeTermine">Liste der Termine</param>
        /// <param name="datumEintrittDmp">ggf. Eintrittsdatum des Diabetikers in das DMP</param>
        public static DmpQuartalListe ladeQuartale(TerminListe listeTermine, DateTime? datumEintrittDmp)
        {
            // Without an entry date the method returns an empty list, because quarters are only
            // built when datumEintrittDmp is set.
            var liste = new DmpQuartalListe();

            // Termin am Eintrittsdatum darf nicht in einem früheren Quartal liegen
            if (datumEintrittDmp != null)
            {
                // Termine aus der Dropdownliste ausnehmen, die vor Eintritt in das DMP liegen
                listeTermine.Where(x => x.untersuchungsDatum >= datumEintrittDmp.Value).ToList().ForEach(x =>
                    {
                        // Adds a quarter only once per (year, quarter). The first appointment
                        // found in a quarter sets that quarter's datumQuartal.
                        liste.fuegeTerminHinzu(x);
                    }
                );
            }

            return liste;
        }

        /// <summary>
        /// Umwandlung in die DMP-Quartalsliste
        /// </summary>
        public static implicit operator DmpQuartalListe(TerminListe listeTermine)
        {
            // Unlike ladeQuartale, the implicit conversion takes every appointment, with no
            // entry-date filter. Quarters appear in the order the appointments are listed.
            DmpQuartalListe anfrageliste = new DmpQuartalListe();
            foreach (Termin termin in listeTermine)
            {
                anfrageliste.fuegeTerminHinzu(termin);
            }

            return anfrageliste;
        }

        #endregion

        #endregion

    }
}
