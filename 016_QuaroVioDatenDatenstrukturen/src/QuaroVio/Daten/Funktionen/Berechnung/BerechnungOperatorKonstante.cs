/*
 * Operand for a literal value, whose label is the value text exactly as given.
 */
namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public class BerechnungOperatorKonstante : BerechnungOperatorOperand
    {
        public BerechnungOperatorKonstante(string konstanterWert)
        {
            beschriftungOperator = konstanterWert;
        }
    }
}
