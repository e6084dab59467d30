/*
 * Carries one integer, Parameter1, on top of DatenaustauschPsqlBasis; the property reads and
 * writes its field with no checks.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlAnwender
    /// </summary>
    public class AustauschPsqlAnwender : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// Reads as 0 until a value is assigned.
        /// </summary>
        private int mE_Parameter1;

        public int Parameter1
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
