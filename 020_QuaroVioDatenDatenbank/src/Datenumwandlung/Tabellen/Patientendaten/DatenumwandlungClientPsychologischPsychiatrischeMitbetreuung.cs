/*
 * Declares a stateless class whose only member, a public parameterless constructor, runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientPsychologischPsychiatrischeMitbetreuung
    {
        public DatenumwandlungClientPsychologischPsychiatrischeMitbetreuung()
        {
        }

    }
}
