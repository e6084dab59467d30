/*
 * Holds one serializable patient-data row with three optional double values, labor, messg and
 * sensor, next to the non-nullable pat_nr and auf_dat; nothing here relates the three values to
 * each other.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class patgeraetDTO : DTOTabelleBasis
    {


        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        /// <summary>
        /// As a double?, each value keeps fractions and can be null, which stays distinct from 0.0
        /// when serialized.
        /// </summary>
        [DataMember()]
        public double? labor
        {
            get;
            set;
        }


        [DataMember()]
        public double? messg
        {
            get;
            set;
        }


        [DataMember()]
        public int pat_nr
        {
            get;
            set;
        }


        [DataMember()]
        public double? sensor
        {
            get;
            set;
        }


        [DataMember()]
        public string signatur
        {
            get;
            set;
        }
    }
}
