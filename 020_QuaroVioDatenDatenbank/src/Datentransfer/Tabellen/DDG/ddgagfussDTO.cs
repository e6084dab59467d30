/*
 * Data contract of text fields, three nullable dates and a plain integer pat_nr.
 * DataContractSerializer writes them alphabetically, with null strings and dates as nil and pat_nr
 * as 0 when unset.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    [DataContract]
    public class ddgagfussDTO : DTOTabelleBasis
    {
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public string san_levvor { get; set; }
        [DataMember]
        public string wag_armvor { get; set; }
        [DataMember]
        public string minor_amp { get; set; }
        [DataMember]
        public string stationaer { get; set; }
        /// <summary>
        /// auf_datnac and auf_datvor are both nullable, so either can be absent without the other.
        /// </summary>
        [DataMember]
        public DateTime? auf_datnac { get; set; }
        [DataMember]
        public string major_amp { get; set; }
        [DataMember]
        public string wag_armnac { get; set; }
        [DataMember]
        public string dropout { get; set; }
        [DataMember]
        public DateTime? auf_datvor { get; set; }
        [DataMember]
        public string san_levnac { get; set; }
        [DataMember]
        public string fussop { get; set; }
        /// <summary>
        /// geb_dat is nil on the wire until it is assigned.
        /// </summary>
        [DataMember]
        public DateTime? geb_dat { get; set; }
        [DataMember]
        public string tod { get; set; }
        [DataMember]
        public string pta { get; set; }
    }
}
