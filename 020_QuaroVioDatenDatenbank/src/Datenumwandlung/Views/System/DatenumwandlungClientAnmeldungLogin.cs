/*
 * Declares a stateless class; its public parameterless constructor runs no code.
 */
namespace QuaroVio.Daten.Datenbank.Datenumwandlung.Views.System
{
    using QuaroVio.Daten.Datenbank;

    public  class DatenumwandlungClientAnmeldungLogin 
    {
        public DatenumwandlungClientAnmeldungLogin()
        {
        }

    }
}
