/*
 * Carries two DateTime values, a string and an integer on top of DatenaustauschPsqlBasis; the
 * properties map one to one onto their fields and apply no checks, so nothing ties Parameter1 and
 * Parameter3 to each other or orders them.
 */
using System;
using QuaroVio.Daten.Datenbank.Basisklassen.Datenaustausch;

namespace QuaroVio.Daten.Datenbank.Datenaustausch.Tabellen.Patientendaten
{
    /// <summary>
    /// Klasse Tabelle DatenaustauschPgsqlFreiesSchema
    /// </summary>
    public class AustauschPsqlFreiesSchema : DatenaustauschPsqlBasis
    {
        /// <summary>
        /// This field and mE_Parameter3 both hold DateTime.MinValue until they are set.
        /// </summary>
        private DateTime mE_Parameter1;

        /// <summary>
        /// Null until Parameter2 is assigned; empty text is kept as is.
        /// </summary>
        private string mE_Parameter2;

        /// <summary>
        /// Set independently of mE_Parameter1, so it may be earlier, later or equal.
        /// </summary>
        private DateTime mE_Parameter3;

        /// <summary>
        /// Starts at 0 and takes any int.
        /// </summary>
        private int mE_Parameter4;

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

        public DateTime Parameter3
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

        public int Parameter4
        {
            get
            {
                return (mE_Parameter4);
            }
            set
            {
                mE_Parameter4 = value;
            }
        }
    }
}
