/*
 * List of cost bearers with lookup by full address, in-place sorting by name, and prefix filtering
 * by name or place. Filtering returns a new list and leaves this one unchanged, while sorting
 * reorders this list itself.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class KostentraegerListe : List<Kostentraeger>
    {
        /// <summary>
        /// Gibt den Kostenträger zurück, wenn er in der Liste enthalten ist, ansonsten null
        /// </summary>
        public Kostentraeger kostentraegerVorhanden(Kostentraeger kostentraeger)
        {
            // All four fields must match with ordinal, case-sensitive string equality; the first
            // hit is returned, or null when none matches.
            Kostentraeger kost = this.Where(x => x.kostentraegerName == kostentraeger.kostentraegerName &&
                                                 x.kostentraegerOrt == kostentraeger.kostentraegerOrt &&
                                                 x.kostentraegerPlz == kostentraeger.kostentraegerPlz &&
                                                 x.kostentraegerStrasse == kostentraeger.kostentraegerStrasse).FirstOrDefault();
            return kost;
        }

        /// <summary>
        /// Sortiert die Liste nach dem Namen des Kostenträgers
        /// </summary>
        public void sortiereName()
        {
            // CompareTo compares with the current culture, and List.Sort does not keep the order
            // of entries with equal names.
            this.Sort(delegate (Kostentraeger a, Kostentraeger b)
            {
                return a.kostentraegerName.CompareTo(b.kostentraegerName);
            });
        }

        /// <summary>
        /// Filter der Kostenträgerliste auf den gewünschten Filter-Parameter
        /// </summary>
        /// <param name="feld">Feld auf welches gefilter werden soll</param>
        /// <param name="kriterium">Kriterium nachdem gefiltert werden soll</param>
        /// <returns>Liste Kostenträger</returns>
        public KostentraegerListe filterKostentraeger(string feld, string kriterium)
        {
            KostentraegerListe liste = null;
            string suchkriterium;
            try
            {
                // Lowercasing both sides makes the prefix match case-insensitive, for example
                // "ber" finds Ort "Berlin". A null kriterium throws here; the error is reported
                // and null is returned instead of a list.
                suchkriterium = kriterium.ToLower();
                List<Kostentraeger> listeGefiltert = this.FindAll(kost =>
                {
                    switch (feld)
                    {
                        // The field names are matched case-sensitively, and any other feld keeps
                        // every entry.
                        case "Name":
                            return kost.kostentraegerName.ToLower().StartsWith(suchkriterium);
                        case "Ort":
                            return kost.kostentraegerOrt.ToLower().StartsWith(suchkriterium);
                        default:
                            return true;
                    }
                });
                // The result is always a new list, even when the filter keeps everything.
                liste = new KostentraegerListe();
                liste.AddRange(listeGefiltert);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return liste;
        }
    }
}
