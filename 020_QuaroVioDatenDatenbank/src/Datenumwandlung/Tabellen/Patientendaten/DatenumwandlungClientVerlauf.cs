/*
 * Declares a stateless class; its public parameterless constructor runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientVerlauf
    {
        public DatenumwandlungClientVerlauf()
        {
        }

    }
}
