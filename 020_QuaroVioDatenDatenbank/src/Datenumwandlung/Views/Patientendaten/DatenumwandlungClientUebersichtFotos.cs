/*
 * Declares a stateless class whose only member, a constructor, runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Views.Patientendaten
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientUebersichtFotos 
    {
        public DatenumwandlungClientUebersichtFotos()
        {
        }

    }
}
