/*
 * Holds one patient row as a DataContract DTO. auf_dat and pat_nr are non-nullable and always
 * sent, the three Nullable<int> members may travel as nil, and signatur is an unconstrained
 * string.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class rehaDTO : DTOTabelleBasis
    {
        [DataMember]
        public DateTime auf_dat { get; set; }

        [DataMember]
        public Nullable<int> begleitper { get; set; }

        [DataMember]
        public Nullable<int> ein_grund { get; set; }

        [DataMember]
        public Nullable<int> neb_grund { get; set; }

        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public string signatur { get; set; }

    }
}
