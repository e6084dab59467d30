/*
 * List of FIB4 score ranges with helpers to find the range containing a value and to convert the
 * list. HoleInterpretation scans in list order, so the order of entries decides overlaps.
 */
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Verlaufsdaten
{
    #region Klasse InterpretationFIB4ScoreListe
    [CollectionDataContractAttribute(Name = "optionenInterpretation", Namespace = "")]
    public class InterpretationFIB4ScoreListe: List<InterpretationFIB4Score>
    {
        #region Methoden

        /// <summary>
        /// Gibt die passende Interpretation zu dem Wert
        /// </summary>
        public InterpretationFIB4Score HoleInterpretation(double wert)
        {
            // Both bounds are inclusive and the open-end flags are not consulted. A value on a
            // shared boundary, for example 1.3 with ranges 0–1.3 and 1.3–2.67, matches the earlier
            // entry in list order.
            IEnumerable<InterpretationFIB4Score> test = this.Where(x =>
            wert >= x.WertVon &&
            wert <= x.WertBis);
            // No match, or an empty list, gives null.
            return (test.FirstOrDefault());
        }

        /// <summary>
        /// Wandelt Liste für WPF um
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static AuswahlListe WandleListeUm(InterpretationFIB4ScoreListe liste)
        {
            AuswahlListe erg = new AuswahlListe();
            // A null list gives an empty AuswahlListe instead of null.
            if (liste != null)
            {
                erg.AddRange(liste);
            }
            return (erg);
        }

        /// <summary>
        /// Wandelt Liste in Template um.
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        public static InterpretationFIB4ScoreListe KonvertiereListe(List<InterpretationFIB4Score> lst)
        {
            InterpretationFIB4ScoreListe erg = new InterpretationFIB4ScoreListe();
            // lst must not be null, because foreach over null throws NullReferenceException.
            foreach (var item in lst)
            {
                erg.Add((InterpretationFIB4Score)item);
            }
            return (erg);
        }
        #endregion
    }
    #endregion
}
