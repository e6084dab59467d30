/*
 * Carries one string, Parameter1, on top of DatenaustauschPsqlBasis; the property stores and
 * returns it with no checks.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPsqlLizenzvertrag
    /// </summary>
    public class AustauschPsqlLizenzvertrag : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// Null until set; empty text is kept as given.
        /// </summary>
        private string mE_Parameter1;

        public string Parameter1
        {
            get
            {
                return (mE_Parameter1);
            }
            set
            {
                mE_Parameter1 = value;
            }
        }
    }
}
