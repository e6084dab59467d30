/*
 * Operator element of a formula. It keeps the given Operator object and uses that object's
 * bezeichnungLang as the label it shows and emits.
 */
using QuaroVio.Daten.AuswahlOptionen.Klassen;

namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public class BerechnungOperatorOperator : BerechnungOperatorBasis
    {
        private Operator _operator;

        public BerechnungOperatorOperator(Operator operatorBerechnung)
        {
            _operator = operatorBerechnung;

            beschriftungOperator = operatorBerechnung.bezeichnungLang;
        }
    }
}
