/*
 * Extends DefinitionKlasseBasis with generated source fragments for selection-option members and
 * calculation members. The replacement keys "auswahloptionen" and "berechnungsmethoden" are
 * registered as delegates, so their text is built only when a delegate is invoked.
 * setzeEigenschaftTeilBerechnung links each property used in a calculation formula to the method
 * name of that calculation.
 */
using QuaroVio.Allgemein.Funktionen.Klassendefinition;
using QuaroVio.Daten.Funktionen;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.Klassendefinition
{
    /// <summary>
    /// definiert die Eigenschaften und Methoden der Klasse
    /// </summary>
    public class DefinitionKlasse : DefinitionKlasseBasis
    {
        public DefinitionKlasse(IKlassendefinition Klassendefinition) : base(Klassendefinition)
        { }

        #region Hilfsmethoden
        private string erstelleAuswahlOptionListen()
        { 
            return string.Join(Environment.NewLine, filtereListeEigenschaftenMethoden<DefinitionEigenschaftMethodeAuswahlOption>().Select(x => x.erstelleAuswahlListeFuerViewModel())); 
        }

        /// <summary>
        /// The exact type comparison leaves out subclasses of T.
        /// </summary>
        private IEnumerable<T> filtereListeEigenschaftenMethoden<T>()
        { return eigenschaftenMethoden.Where(x => x.GetType() == typeof(T)).Cast<T>(); }

        private string erstelleMethodenBerechnung()
        {
            // Calculations without a formula are skipped, and the remaining methods are joined one
            // per line.
            return string.Join(Environment.NewLine, filtereListeEigenschaftenMethoden<DefinitionEigenschaftMethodeBerechnung>().Where(x => x.istFormelVorhanden()).Select(x => x.erstelleMethodeBerechnung()));
        }

        protected override Dictionary<string, Func<string>> erstelleDictionaryErsetzungen()
        {
            var dictionaryErsetzungen = base.erstelleDictionaryErsetzungen();

            // The indexer assignment overwrites any entries with these keys that come from the
            // base dictionary.
            dictionaryErsetzungen["auswahloptionen"] = erstelleAuswahlOptionListen;
            dictionaryErsetzungen["berechnungsmethoden"] = erstelleMethodenBerechnung;

            return dictionaryErsetzungen;
        }

        protected override void setzeEigenschaftTeilBerechnung()
        {
            foreach (var berechnung in filtereListeEigenschaftenMethoden<DefinitionEigenschaftMethodeBerechnung>())
            { 
                foreach (var nameFeldBestandteilBerechnung in berechnung.ermittleFelderBestandteilBerechnung())
                {
                    // Properties are matched by exact, case-sensitive name, and only the first
                    // match receives the method name. A name without a matching property is
                    // silently ignored.
                    eigenschaftenMethoden.Where(x => x.nameEigenschaft == nameFeldBestandteilBerechnung).FirstOrDefault()?.fuegeMethodeBerechnungHinzu(berechnung.nameMethodeBerechnung);
                }
            }
        }

        protected override string erstelleEigenschaftenmethoden()
        {
            return string.Join(Environment.NewLine, eigenschaftenMethoden.Select(x => x.erstelleTextEigenschaftenmethode()));
        }
        #endregion
    }
}
