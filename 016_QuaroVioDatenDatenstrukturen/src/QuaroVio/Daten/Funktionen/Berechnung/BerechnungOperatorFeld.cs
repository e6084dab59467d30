/*
 * Operand for a named field. Its formula text is the name with "Eigenschaft" appended, so
 * "Gewicht" becomes "GewichtEigenschaft".
 */
namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public class BerechnungOperatorFeld : BerechnungOperatorOperand
    {
        public BerechnungOperatorFeld(string feldname)
        {
            beschriftungOperator = feldname;
        }

        public override string erstelleBeschriftungBerechnung()
        {
            return base.erstelleBeschriftungBerechnung() + "Eigenschaft";
        }
    }
}
