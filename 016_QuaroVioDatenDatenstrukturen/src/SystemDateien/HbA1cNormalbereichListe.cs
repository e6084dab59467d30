using System;
using System.Collections.Generic;
using System.Linq;

using QuaroVio.Konstanten;

using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Datenstruktur HbA1c-Normalbereiche
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "VFPData", Namespace = "")]
    public class HbA1cNormalbereichListe :
        List<HbA1cNormalbereich>
    {
        #region ========== Konstruktoren ==========
        public HbA1cNormalbereichListe()
        {
        }
        #endregion

        /// <summary>
        /// Sortiert die HbA1c-Normalbereiche nach dem Datum, beginnend mit dem letztem.
        /// </summary>
        public void sortiereDatum()
        {
            // Sorts by gueltigAb in descending order, newest first.
            base.Sort((HbA1cNormalbereich a, HbA1cNormalbereich b) => b.gueltigAb.CompareTo(a.gueltigAb));
        }

        /// <summary>
        /// Fügt einen HbA1c-Normalbereich hinzu. Gibt es das Datum bereits in der Liste, wird
        /// der bestehende HbA1c-Normalbereich mit dem übergebenen Normalbereich überschrieben.
        /// </summary>
        /// <param name="bereich">HbA1c-Normalbereich, der eingetragen werden soll</param>
        public void fuegeHinzu(HbA1cNormalbereich bereich)
        {
            // Every entry with the same date is replaced. The new range is appended only if no
            // entry matched.
            bool gefunden = false;
            // Hinzufuegnen nicht vorhandener Datensaetze:
            for (int i = 0; i < this.Count(); i++)
            {
                if (this[i].gueltigAb.Equals(bereich.gueltigAb))
                {
                    this[i] = bereich;
                    gefunden = true;
                }
            }
            if (gefunden == false)
            {
                this.Add(bereich);
            }
        }

        /// <summary>
        /// Holt den HbA1c-Normalbereich des Datums
        /// </summary>
        /// <param name="datum"></param>
        /// <returns>HbA1cNormalbereich oder null</returns>
        public HbA1cNormalbereich holeNormalbereich(System.DateTime datum)
        {
            HbA1cNormalbereich rueckgabe = null;
            // Matches the exact date, time included. Returns the first match or null.
            IEnumerable<HbA1cNormalbereich> restriktion = this.Where(bereich => bereich.gueltigAb.Equals(datum));
            if (restriktion.Count() > 0)
            {
                rueckgabe = restriktion.First();
            }
            return rueckgabe;
        }

        /// <summary>
        /// prüft, ob das Datum bereits in der Liste enthalten ist
        /// </summary>
        /// <param name="datum"></param>
        /// <returns>true Vorhanden/ false nicht</returns>
        public bool enthaeltDatum(DateTime datum)
        {
            bool rueckgabe = false;

            IEnumerable<HbA1cNormalbereich> neu = this.Where(obj => obj.gueltigAb.Equals(datum));

            if (neu.Count() > 0)
            {
                rueckgabe = true;
            }
            return rueckgabe;
        }

        /// <summary>
        /// Liefert den passenden Normalbereich für das Datum heute zurück
        /// </summary>
        /// <returns></returns>
        public HbA1cNormalbereich holePassendenEintrag()
        {
            return holePassendenEintrag(DateTime.Today);
        }

        /// <summary>
        /// Liefert den passenden Normalbereich für das Datum zurück
        /// </summary>
        /// <param name="datum"></param>
        /// <returns></returns>
        public HbA1cNormalbereich holePassendenEintrag(DateTime datum)
        {
            // Picks the newest entry valid on or before the date. If there is none, it looks up
            // DATUMSTANDARDEINHEIT, which can return null.
            DateTime dt;
            dt = suchePassendesDatum(datum);
            return holeNormalbereich(dt);
        }

        /// <summary>
        /// A date of MinValue (unset) is treated as today. Dates at or before DATUMSTANDARDEINHEIT
        /// return DATUMSTANDARDEINHEIT.
        /// </summary>
        private DateTime suchePassendesDatum(DateTime datum)
        {
            DateTime datumRueckgabe = Sonstige.DATUMSTANDARDEINHEIT;

            // setze Datum auf heute, falls leer geblieben
            if (datum.Equals(DateTime.MinValue))
            {
                datum = DateTime.Today;
            }

            try
            {
                // If no entry qualifies, Max throws on the empty sequence. The exception is
                // reported, and DATUMSTANDARDEINHEIT is returned.
                if (datum > Sonstige.DATUMSTANDARDEINHEIT)
                {
                    // Exception: Sequenz enthält keine Elemente
                    datumRueckgabe = this.Where(eintrag => eintrag.gueltigAb <= datum).
                        Max(einh => einh.gueltigAb);
                }
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
            return datumRueckgabe;
        }
    }
}
