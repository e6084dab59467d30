/*
 * Abstract base for formula elements, each holding a label; erstelleBeschriftungBerechnung returns
 * that label unless a subclass overrides it to produce different formula text.
 */
namespace QuaroVio.Daten.Funktionen.Berechnung
{
    public abstract class BerechnungOperatorBasis
    {
        #region Eigenschaften
        private string _beschriftungOperator;
        public string beschriftungOperator
        { 
            get => _beschriftungOperator; 
            set => _beschriftungOperator = value; 
        }
        #endregion

        #region Methoden
        public virtual string erstelleBeschriftungBerechnung()
        { return beschriftungOperator; }
        #endregion
    }
}
