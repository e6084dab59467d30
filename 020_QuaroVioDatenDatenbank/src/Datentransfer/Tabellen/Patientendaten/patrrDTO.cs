/*
 * Holds one serializable patient-data row with two optional ints, rrsys_pat and rrdia_pat, plus
 * the non-nullable pat_nr and auf_dat.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class patrrDTO : DTOTabelleBasis
    {


        [DataMember()]
        public System.DateTime auf_dat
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


        /// <summary>
        /// The two int? values are independent: either may be null while the other is set, and no
        /// relation between them is checked.
        /// </summary>
        [DataMember()]
        public int? rrdia_pat
        {
            get;
            set;
        }


        [DataMember()]
        public int? rrsys_pat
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
