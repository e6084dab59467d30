/*
 * Shared abstract base for field and constant elements, letting the formula checks test for any
 * operand.
 */
namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public abstract class BerechnungOperatorOperand : BerechnungOperatorBasis
    {
        #region Konstruktor
        protected BerechnungOperatorOperand()
        { }
        #endregion
    }
}
