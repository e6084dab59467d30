/*
 * Declares a stateless class whose only member, a constructor, runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Tabellen.System
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientWatchdogDefinitionVFP
    {
        public DatenumwandlungClientWatchdogDefinitionVFP()
        {
        }

    }
}
