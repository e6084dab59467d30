/*
 * Holds a DateTime, a string and an integer on top of DatenaustauschPsqlBasis; each property
 * stores and returns its field unchanged, with no validation or conversion.
 */
using System;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlBasalrate
    /// </summary>
    public class AustauschPsqlBasalrate : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// DateTime.MinValue until Parameter1 is set.
        /// </summary>
        private DateTime mE_Parameter1;

        /// <summary>
        /// Starts as null, and Parameter2 accepts null or empty text as is.
        /// </summary>
        private string mE_Parameter2;

        /// <summary>
        /// Starts at 0 and takes any int.
        /// </summary>
        private int mE_Parameter3;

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

        public string Parameter2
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

        public int Parameter3
        {
            get
            {
                return (mE_Parameter3);
            }
            set
            {
                mE_Parameter3 = value;
            }
        }
    }
}
