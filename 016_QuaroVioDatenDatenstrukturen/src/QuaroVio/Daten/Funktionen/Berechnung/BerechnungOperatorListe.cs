/*
 * Holds a calculation formula as an ordered sequence of field, constant and operator elements. The
 * constructor parses an existing formula string by padding operators with spaces and splitting on
 * spaces. fuegeOperatorHinzu appends elements one at a time after checks that require an operand
 * first and a strict alternation of operands and operators, and a failed check shows a localized
 * warning. validiereFormel checks the finished sequence. erstelleFormelBerechnung joins the
 * elements back into text, either as the shown labels or as generated formula text with commas
 * turned into dots.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen;
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public class BerechnungOperatorListe : List<BerechnungOperatorBasis>
    {
        /// <summary>
        /// An empty or whitespace formula leaves the list empty. Each token is classified in this
        /// order: a name in listeFelder (case-sensitive), then an operator's operatorBerechnung,
        /// otherwise a constant. Example: "Gewicht*2", with the field Gewicht and the operator "*",
        /// becomes "Gewicht * 2" and yields a field, an operator and a constant.
        /// </summary>
        public BerechnungOperatorListe(string bestehendeFormel, List<string> listeFelder, OperatorListe listeOperatoren)
        {
            if (string.IsNullOrWhiteSpace(bestehendeFormel))
            { return; }

            bestehendeFormel = bearbeiteFormelOperatorenLeerzeichen(bestehendeFormel, listeOperatoren);

            // Padding can leave double spaces, for example when the formula already had spaces
            // around operators; RemoveEmptyEntries drops the empty tokens this creates.
            foreach (var wert in bestehendeFormel.Split(new[] { " " }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (listeFelder.Contains(wert))
                {
                    Add(new BerechnungOperatorFeld(wert));
                }
                else if (listeOperatoren.Select(x => x.operatorBerechnung).Contains(wert))
                {
                    // The token is mapped back to its Operator object. The new element's label
                    // then becomes that operator's bezeichnungLang rather than the token itself.
                    Add(new BerechnungOperatorOperator(Operator.holeOperatorSpeicherwert(wert)));
                }
                else
                {
                    Add(new BerechnungOperatorKonstante(wert));
                }
            }
        }

        public BerechnungOperatorBasis holeOperatorAusFormel(string feldname)
        {
            // Labels are compared case-insensitively through ToLower, and the first match or null
            // is returned. For operators, the label compared is the long name, not the symbol.
            return this.Where(x => x.beschriftungOperator.ToLower() == feldname.ToLower()).FirstOrDefault();
        }

        /// <summary>
        /// dient z.B. dazu, dass der Operator "*" bei der Ersetzung nicht das Wort "Schmerztiefenskala" ersetzt, sondern zum Platzhalter für dieses Wort wird
        /// daher muss der Operator von Leerzeichen umgeben sein
        /// </summary>
        private string bearbeiteFormelOperatorenLeerzeichen(string formelBisher, OperatorListe listeOperatoren)
        {
            // Operators with an empty or whitespace symbol are skipped, because string.Replace
            // throws on an empty search string.
            foreach (var op in listeOperatoren.Where(x => !string.IsNullOrWhiteSpace(x.operatorBerechnung)))
            {
                formelBisher = formelBisher.Replace(op.operatorBerechnung, " " + op.operatorBerechnung + " ");
            }
            return formelBisher;
        }

        /// <summary>
        /// prüft vor dem Hinzufügen die vorhandene Formel auf mögliche Fehler wie aufeinanderfolgende Zahlen etc.
        /// </summary>
        public void fuegeOperatorHinzu(BerechnungOperatorBasis operatorBerechnung)
        {
            // The checks run in list order and stop at the first failure, so at most one warning
            // appears. The element is added only if every check passes.
            var pruefungen = new List<System.Func<BerechnungOperatorBasis, System.Tuple <bool, string>>>();
            pruefungen.Add(pruefeErstesElement);
            pruefungen.Add(pruefeHinzufuegen);

            var pruefungErfolgreich = true;

            foreach (var pruefung in pruefungen)
            {
                var ergebnis = pruefung(operatorBerechnung);

                if (!ergebnis.Item1)
                {
                    pruefungErfolgreich = false;

                    erstelleMeldungWarnung(ergebnis.Item2);
                    break;
                }
            }

            if (pruefungErfolgreich)
            {
                Add(operatorBerechnung);
            }
        }

        public IEnumerable<string> holeVerwendeteFelderBerechnung()
        {
            // The exact type comparison selects only field elements and returns their formula
            // text, so each name carries the "Eigenschaft" suffix. The query is deferred and
            // reflects the list contents at enumeration time.
            return this.Where(x => x.GetType() == typeof(BerechnungOperatorFeld)).Select(x => x.erstelleBeschriftungBerechnung());
        }

        public string erstelleFormelBerechnung(bool ausgabe)
        {
            // true yields the shown labels. false yields the generated text with field suffixes,
            // and every comma, including one inside a constant, becomes a dot, so "1,5" turns into
            // "1.5".
            if (ausgabe)
            {
                return erstelleFormelBerechnung(x => x.beschriftungOperator);
            }
            else
            {
                return erstelleFormelBerechnung(x => x.erstelleBeschriftungBerechnung()).Replace(',', '.');
            }
        }

        private string erstelleFormelBerechnung(System.Func<BerechnungOperatorBasis, string> selektor)
        {
            if (Count > 0)
            {
                return string.Join(" ", this.Select(selektor));
            }
            else
            {
                return string.Empty;
            }
        }

        public void leereBerechnung()
        {
            Clear();
        }

        private void erstelleMeldungWarnung(string woerterbucheintragWarnung)
        {
            MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten(woerterbucheintragWarnung));
        }

        /// <summary>
        /// An empty formula counts as valid. Otherwise a warning is shown and false returned if the
        /// last element is an operator or if no operator exists, so a lone "5" is rejected.
        /// </summary>
        public bool validiereFormel()
        {
            if (Count == 0)
            {
                return true;
            }

            if (this.LastOrDefault() is BerechnungOperatorOperator)
            {
                erstelleMeldungWarnung("wbMeldungEigeneMaskeBerechnungOperatorEnde");

                return false;
            }

            if (!this.Any(x => x is BerechnungOperatorOperator))
            {
                erstelleMeldungWarnung("wbMeldungEigeneMaskeBerechnungOperatorMindestensEinmal");

                return false;
            }

            return true;
        }

        /// <summary>
        /// This check only constrains the first element: with an empty list the new element must be
        /// a field or a constant, and with any existing element it always passes.
        /// </summary>
        private System.Tuple<bool, string> pruefeErstesElement(BerechnungOperatorBasis neuesElement)
        {
            var erfolg = new System.Tuple<bool, string>(true, string.Empty);

            if (Count > 0)
            { return erfolg; }

            if (neuesElement is BerechnungOperatorFeld || neuesElement is BerechnungOperatorKonstante)
            { return erfolg; }

            return new System.Tuple<bool, string>(false, "wbMeldungEigeneMaskeBerechnungOperatorStart");
        }

        /// <summary>
        /// The new element is compared with the current last element. Operator after operand
        /// passes, and so does operand after operator. Two operands or two operators in a row fail,
        /// each with its own message key. An empty list, or a type outside these branches, passes.
        /// </summary>
        private System.Tuple<bool, string> pruefeHinzufuegen(BerechnungOperatorBasis neuesElement)
        {
            var erfolg = new System.Tuple<bool, string>(true, string.Empty);
            var letztesElement = this.LastOrDefault();

            if (letztesElement != null)
            {
                if (neuesElement is BerechnungOperatorOperator && letztesElement is BerechnungOperatorOperand)
                { return erfolg; }

                if (neuesElement is BerechnungOperatorOperand && letztesElement is BerechnungOperatorOperator)
                { return erfolg; }

                if (neuesElement is BerechnungOperatorOperand && letztesElement is BerechnungOperatorOperand)
                { return new System.Tuple<bool, string>(false, "wbMeldungEigeneMaskeBerechnungFeldKonstanteHintereinander"); }

                if (neuesElement is BerechnungOperatorOperator && letztesElement is BerechnungOperatorOperator)
                { return new System.Tuple<bool, string>(false, "wbMeldungEigeneMaskeBerechnungOperatorOperator"); }
            }

            return erfolg;
        }
    }
}
