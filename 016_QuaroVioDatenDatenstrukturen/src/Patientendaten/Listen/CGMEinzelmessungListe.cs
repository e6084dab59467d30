/*
 * List of CGM single readings that fills derived fields and filters readings by their distance
 * from a given moment. The filter reads zeitpunkt, which setzeStandardwerte builds from each
 * reading's datum and uhrzeit.
 */
using QuaroVio.Allgemein.Funktionen.Datum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class CGMEinzelmessungListe : List<CGMEinzelmessung>
    {
        public void setzeStandardwerte(DateTime untersuchungsdatum)
        {
            // Up to four workers run at once; each reading is written only by the iteration that
            // handles it, and the call returns after all readings are done.
            ParallelOptions param = new ParallelOptions()
            {
                MaxDegreeOfParallelism = 4
            };
            Parallel.ForEach(this, param, messwert =>
            {
                messwert.untersuchungsdatum = untersuchungsdatum;
                messwert.zeitpunkt = DatumsFunktionen.setzeZeitpunkt(messwert.datum, messwert.uhrzeit);
            });
        }

        /// <summary>
        /// Anzeige in Eingabemaske der letzten 3 Monate
        /// </summary>
        public CGMEinzelmessungListe FiltereListeAnzeigeEingabemaske(DateTime jetzt)
        {
            // TimeSpan.Days counts whole days, and Abs keeps readings on either side of jetzt; 91
            // days apart passes, 92 fails. The new list holds the same reading objects.
            var items = from p in this
                        where Math.Abs((jetzt - p.zeitpunkt).Days) < 1 * 91.251
                        select p;
            CGMEinzelmessungListe cgmliste = new CGMEinzelmessungListe();
            cgmliste.AddRange(items);
            return cgmliste;
        }
    }
}
