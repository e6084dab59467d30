/*
 * Declares a stateless class; its public parameterless constructor runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Tabellen.System
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientTextbaustein
    {
        public DatenumwandlungClientTextbaustein()
        {
        }

    }
}
