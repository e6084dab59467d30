/*
 * Declares a stateless class whose only member, a constructor, runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Views.System
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientUebersichtEigeneMaske 
    {
        public DatenumwandlungClientUebersichtEigeneMaske()
        {
        }

    }
}
