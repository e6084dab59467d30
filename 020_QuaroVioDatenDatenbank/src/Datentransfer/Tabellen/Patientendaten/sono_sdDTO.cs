/*
 * Holds one patient row as a DataContract DTO. pat_nr and auf_dat are non-nullable, echogen,
 * knoten, perfussion and zysten are free strings, and vol_lap_li and vol_lap_re are a pair of
 * Nullable<double> values that can each be nil on its own.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class sono_sdDTO : DTOTabelleBasis
    {
        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public string echogen { get; set; }

        [DataMember]
        public string knoten { get; set; }

        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public string perfussion { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public Nullable<double> vol_lap_li { get; set; }

        [DataMember]
        public Nullable<double> vol_lap_re { get; set; }

        [DataMember]
        public string zysten { get; set; }

    }
}
