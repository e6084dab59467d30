/*
 * Holds one serializable patient-data row of mostly optional integers, each written by
 * DataContractSerializer under its property name. pat_nr and auf_dat are the only non-nullable
 * values, and geschwist and signatur the only strings, so every other member can be null when a
 * value is absent.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class psychsozDTO : DTOTabelleBasis
    {


        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        /// <summary>
        /// The aus_ and ber_ members repeat one stem across several suffixes (aus_mutter,
        /// aus_vater, ber_mutter, ber_pat, ber_vater); as int? they accept any integer, zero or
        /// negative included, with no code list checked here.
        /// </summary>
        [DataMember()]
        public int? aus_mutter
        {
            get;
            set;
        }


        [DataMember()]
        public int? aus_vater
        {
            get;
            set;
        }


        [DataMember()]
        public int? ber_mutter
        {
            get;
            set;
        }


        [DataMember()]
        public int? ber_pat
        {
            get;
            set;
        }


        [DataMember()]
        public int? ber_vater
        {
            get;
            set;
        }


        /// <summary>
        /// geschwist is a string, unlike its numeric neighbours, so whatever text a caller sets
        /// travels unchanged.
        /// </summary>
        [DataMember()]
        public string geschwist
        {
            get;
            set;
        }


        [DataMember()]
        public int? lebenssit
        {
            get;
            set;
        }


        /// <summary>
        /// muttjahre and vatjahre are another int? pair, stored separately with no check that
        /// relates one to the other.
        /// </summary>
        [DataMember()]
        public int? muttjahre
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
        public int? schule
        {
            get;
            set;
        }


        [DataMember()]
        public int? schulerfol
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
        public int? sozk_famil
        {
            get;
            set;
        }


        [DataMember()]
        public int? staatlich
        {
            get;
            set;
        }


        [DataMember()]
        public int? substanz
        {
            get;
            set;
        }


        [DataMember()]
        public int? vatjahre
        {
            get;
            set;
        }
    }
}
