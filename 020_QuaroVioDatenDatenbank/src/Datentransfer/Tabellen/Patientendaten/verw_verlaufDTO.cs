/*
 * Serializable record with a smaller set of members, several of which match verlaufDTO in both
 * name and type: ak_gad, gew, gros, mad, rrdia, rrsys and auf_dat. ak_zn8t here is spelled
 * differently from ak_znt8 there, so the two contracts do not match on that member. auf_dat and
 * verw_nr are non-nullable and serialize DateTime.MinValue and 0 when unset.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class verw_verlaufDTO : DTOTabelleBasis
    {
        [DataMember]
        public string ak_gad { get; set; }

        [DataMember]
        public string ak_ia2 { get; set; }

        [DataMember]
        public string ak_ica { get; set; }

        [DataMember]
        public string ak_insulin { get; set; }

        [DataMember]
        public string ak_zn8t { get; set; }

        [DataMember]
        public string artgg { get; set; }

        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public double? gew { get; set; }

        [DataMember]
        public double? gros { get; set; }

        [DataMember]
        public int? mad { get; set; }

        /// <summary>
        /// medikament is a single free string, not split into the separate med_ members that
        /// verlaufDTO uses.
        /// </summary>
        [DataMember]
        public string medikament { get; set; }

        [DataMember]
        public int? rrdia { get; set; }

        [DataMember]
        public int? rrsys { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public int verw_nr { get; set; }



    }
}
