/*
 * Pairs a DateTime with an integer on top of DatenaustauschPsqlBasis; both properties store and
 * return their fields unchanged, without validation.
 */
using System;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlImpfung
    /// </summary>
    public class AustauschPsqlImpfung : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// DateTime.MinValue until Parameter1 is assigned.
        /// </summary>
        private DateTime mE_Parameter1;

        /// <summary>
        /// Starts at 0; any int, negative included, is kept.
        /// </summary>
        private int mE_Parameter2;

        public DateTime Parameter1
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
