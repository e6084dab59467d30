/*
 * Declares a stateless class whose only member, a constructor, runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientMetabolischeChirurgie
    {
        public DatenumwandlungClientMetabolischeChirurgie()
        {
        }

    }
}
