using System;
using System.Collections.Generic;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Klasse für eine Liste von <see cref="ZusammenfassungElementListe"/>.
    /// </summary>
    public class ZusammenfassungElementListeListe : List<ZusammenfassungElementListe>
    {
        /// <summary>
        /// Anzahl der Zeilen pro Seite in der Zusammenfassung.
        /// </summary>
        public const int ANAZHLZEILENPROSEITE = 34;

        /// <summary>
        /// Methode, um eine Unterliste zu laden (Ausgabe der Zusammenfassung auf mehreren Seiten).
        /// </summary>
        /// <param name="index">Index, der anzeigt, welche Unterliste bereitgestellt werden soll</param>
        /// <returns>Liste ZusammenfassungElementListen</returns>
        public ZusammenfassungElementListeListe ladeUnterListe(int index)
        {
            ZusammenfassungElementListeListe elemLst = new ZusammenfassungElementListeListe();

            //Startelement
            int startIndexGesamt = index * ANAZHLZEILENPROSEITE;
            // Despite its name this holds a row count, not a page count.
            int anzahlSeiten = ANAZHLZEILENPROSEITE;

            //Vorzeitiger Abbruch
            if (startIndexGesamt + anzahlSeiten > Count) { anzahlSeiten = Count - startIndexGesamt; }

            //Hinzufügung der notwendigen Elemente
            if (anzahlSeiten > 0) { elemLst.AddRange(GetRange(startIndexGesamt, anzahlSeiten)); }
            return elemLst;
        }
    }
}
