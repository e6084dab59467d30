/*
 * Holds the fields chosen for one summary profile, in the order they are shown, and checks that
 * together they fit the printed line. The usual sequence is to sort by position, renumber, set the
 * profile id and update labels from the patient's master data. Each entry's expression and format
 * come from its ZusammenfassungFeldXML definition. kombiniereAusdruecke and kombiniereFormate walk
 * the list in the same order and join the values with "§", so the two strings line up segment by
 * segment.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Erweiterungen;
using System.Windows;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung
{
    /// <summary>
    /// Liste mit Merkmalen für die Zusammenfassung
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class ZusammenfassungFeldVFPListe : List<ZusammenfassungFeldVFP>
    {
        /// <summary>
        /// Limit for the summed element widths. pruefeMaximaleBreiteUeberschritten compares the sum
        /// against it and reports any excess.
        /// </summary>
        public const int MAXIMALEBREITE = 118;

        public void sortierePosition()
        {
            // List.Sort is not stable, so entries with equal positions may change their relative
            // order.
            this.Sort((a, b) => a.position.CompareTo(b.position));
        }

        public void setzePositionen()
        {
            // Renumbers the entries 1..Count in their current order. Run it after sortierePosition
            // to close gaps or remove duplicates.
            for (int i = 0; i < this.Count; i++)
            {
                this[i].position = i + 1;
            }
        }

        public void setzeProfilID( int idProfil )
        {
            // Gives every entry, including any date entry, the same profile id before the list is
            // stored.
            foreach (ZusammenfassungFeldVFP felder in this)
            {
                felder.profilID = idProfil;
            }
        }

        /// <summary>
        /// false, wenn keines der Elemente stammdatenabhhängig
        /// </summary>
        /// <param name="stamm"></param>
        /// <returns></returns>
        public bool setzeUeberschriftenStammdatenabhaengig( Stamm stamm )
        {
            bool angepasst = false;
            // The loop keeps going after the first change, so every field gets its short label.
            // Null entries, and entries without a definition, are skipped.
            foreach (ZusammenfassungFeldVFP field in this)
            {
                if (field != null)
                {
                    if (field.zusammenfassungFeld != null)
                    {
                        if (field.zusammenfassungFeld.setzeBezeichnungKurz(stamm))
                        {
                            angepasst = true;
                        }
                    }
                }
            }

            return angepasst;
        }

        public void loescheUeberschuessigeEintraege(int maximaleBreite)
        {
            // The limit is a number of entries, not a width. With 5 entries and a limit of 3,
            // RemoveRange(3, 2) drops the last two entries.
            if (this.Count > maximaleBreite)
            {
                this.RemoveRange(maximaleBreite, (this.Count - maximaleBreite));
            }
        }

        public void fuegeDatumHinzu()
        {
            // Position 0 makes the date column sort ahead of every entry that setzePositionen
            // numbered from 1.
            this.Add(new ZusammenfassungFeldVFP
                {
                    zusammenfassungFeld = ZusammenfassungFeldXML.erstelleDatumsobjekt(),
                    position = 0
            });
        }

        /// <param name="schluesselWoerterbuch"></param>
        /// <returns>true: wenn zu viele Einträge</returns>
        public bool pruefeMaximaleBreiteUeberschritten( string schluesselWoerterbuch )
        {
            return pruefeMaximaleBreiteUeberschritten(schluesselWoerterbuch, 0);
        }

        /// <summary>
        /// Prüft Maximale Breite auch mit zusätzlicher Breite
        /// </summary>
        /// <param name="schluesselWoerterbuch"></param>
        /// <param name="breiteZusaetzlich"></param>
        /// <returns></returns>
        public bool pruefeMaximaleBreiteUeberschritten( string schluesselWoerterbuch, int breiteZusaetzlich )
        {
            // The extra width lets a caller test a column it has not added yet. Example: elements
            // summing to 110 plus 10 extra gives 120, which exceeds 118 by 2.
            int breiteElemente = ermittleBreiteElemente() + breiteZusaetzlich;

            bool zuBreit = breiteElemente > (MAXIMALEBREITE);

            if (zuBreit)
            {
                int ueberschreitung = breiteElemente - (MAXIMALEBREITE);

                // The stop message is shown before the method returns true. The overrun is filled
                // into the text looked up by schluesselWoerterbuch.
                MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung( schluesselWoerterbuch, ueberschreitung));
            }

            return zuBreit;
        }

        /// <summary>
        /// Addiert die Breiten aller Elemente
        /// </summary>
        /// <returns></returns>
        public int ermittleBreiteElemente()
        {
            int breiteElemente = 0;
            foreach (ZusammenfassungFeldVFP element in this)
            {
                // Each entry supplies its own width through ZusammenfassungFeldVFP.ermittleBreite.
                breiteElemente += element.ermittleBreite();
            }

            return breiteElemente;
        }

        public string kombiniereAusdruecke()
        {
            string ergebnis = string.Empty;

            ForEach( x =>
                {
                    // An entry with no definition contributes an empty segment, because
                    // holeAusdruck returns an empty string for null. The separators therefore
                    // still match the entry count.
                    ergebnis += ZusammenfassungFeldXML.holeAusdruck(x.zusammenfassungFeld) + "§";
                }
            );

            // Drops the trailing separator: "a§b§" becomes "a§b". An empty list yields an empty
            // string.
            if (ergebnis.Length > 0)
            {
                ergebnis = ergebnis.Remove(ergebnis.Length - 1);
            }

            return ergebnis;
        }

        public string kombiniereFormate()
        {
            string ergebnis = string.Empty;

            ForEach(x =>
                {
                    // Same walk and separator as kombiniereAusdruecke, so the n-th format belongs
                    // to the n-th expression.
                    ergebnis += ZusammenfassungFeldXML.holeFormat(x.zusammenfassungFeld) + "§";
                }
            );

            if (ergebnis.Length > 0)
            {
                ergebnis = ergebnis.Remove(ergebnis.Length - 1);
            }

            return ergebnis;
        }
    }
}
