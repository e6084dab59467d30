/*
 * Holds two integers on top of DatenaustauschPsqlBasis; each property reads and writes only its
 * own field, so setting one never changes the other and no relation between them is enforced.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.System
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlZusammenfassungFeldVFP
    /// </summary>
    public class AustauschPsqlZusammenfassungFeldVFP : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// Starts at 0 until Parameter1 is set.
        /// </summary>
        private int mE_Parameter1;

        /// <summary>
        /// Starts at 0 until Parameter2 is set.
        /// </summary>
        private int mE_Parameter2;
        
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

        public int Parameter2
        {
            get
            {
                return (mE_Parameter2);
            }
            set
            {
                mE_Parameter2 = value;
            }
        }
    }
}
