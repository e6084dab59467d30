/*
 * Holds every available summary field definition and controls which of them can still be picked.
 * Entries a profile already uses are switched off by key, and entries can be switched back on one
 * at a time or all at once. Sorting uses the long label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// List mit allen Merkmalen für die Zusammenfassung
    /// </summary>
    [CollectionDataContract(Name = "optionenZusammenfassungElement", Namespace = "")]
    public class ZusammenfassungFeldXMLListe : List<ZusammenfassungFeldXML>
    {
        public void sortiereBezeichnung()
        {
            // Compares the long labels with string.CompareTo, which is culture-sensitive.
            this.Sort((a, b) => a.bezeichnungLang.CompareTo(b.bezeichnungLang));
        }
        public void aktiviereElement( ZusammenfassungFeldVFP elementNeu )
        {
            // ToList is needed because ForEach is a List method and Where returns only a sequence.
            // Every entry with the same key is enabled.
            this.Where(x => x.schluessel == elementNeu.zusammenfassungSchluessel).
                ToList().
                ForEach(y => y.setzeAlsAuswaehlbar());
        }

        public void aktiviereElemente()
        {
            this.ForEach(x => x.setzeAlsAuswaehlbar());
        }

        public void deaktiviereAusgewaehlteElemente(List<int> lstSchluesselAusgewaehlt)
        {
            // Disables each entry whose key appears in the selected keys. Entries not in the list
            // keep their current state.
            this.Where(x => x.schluessel.inListe(lstSchluesselAusgewaehlt)).
                ToList().
                ForEach(y => y.setzeAlsNichtAuswaehlbar());
        }
    }
}
