/*
 * Holds one serializable patient-data row; pat_nr and auf_dat are its only non-nullable value
 * members, so they always carry a value, 0 and default(DateTime) when never set.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class mukovisDTO : DTOTabelleBasis
    {


        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        [DataMember()]
        public int? exazerb
        {
            get;
            set;
        }


        /// <summary>
        /// fev1 and vc are double?, so fractional values pass through unrounded and null stays
        /// distinct from 0.0.
        /// </summary>
        [DataMember()]
        public double? fev1
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? lung_dat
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
        public string signatur
        {
            get;
            set;
        }


        [DataMember()]
        public int? sondierung
        {
            get;
            set;
        }


        [DataMember()]
        public int? steroide
        {
            get;
            set;
        }


        [DataMember()]
        public double? vc
        {
            get;
            set;
        }
    }
}
