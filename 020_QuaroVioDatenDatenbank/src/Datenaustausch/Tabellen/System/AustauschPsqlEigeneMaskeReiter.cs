/*
 * Carries one integer, Parameter1, on top of DatenaustauschPsqlBasis; the getter and setter touch
 * only this field and apply no checks.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlEigeneMaskeReiter
    /// </summary>
    public class AustauschPsqlEigeneMaskeReiter : DatenaustauschPsqlBasis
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
