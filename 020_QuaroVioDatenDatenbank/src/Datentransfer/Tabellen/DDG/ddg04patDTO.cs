/*
 * Data contract of integer counts, mostly nullable, plus a start date. Nullable members serialize
 * as nil when unset, while the plain int patienten always carries a number, 0 by default.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    /// <summary>
    /// Members appear on the wire alphabetically, so ambquart1 precedes ambtyp1 whatever the
    /// declaration order.
    /// </summary>
    [DataContract]
    public class ddg04patDTO : DTOTabelleBasis
    {
        [DataMember]
        public int? nach { get; set; }
        [DataMember]
        public int? nachdokuok { get; set; }
        [DataMember]
        public int? nachtyp1 { get; set; }
        [DataMember]
        public int? nachtyp2 { get; set; }
        [DataMember]
        public int? amb { get; set; }
        [DataMember]
        public int? eingdokuok { get; set; }
        [DataMember]
        public int? ambtyp1 { get; set; }
        [DataMember]
        public int? ambtyp2 { get; set; }
        [DataMember]
        public int? ambtyp3 { get; set; }
        [DataMember]
        public int? ambquart1 { get; set; }
        [DataMember]
        public int? ambquart2 { get; set; }
        [DataMember]
        public int? ambquart3 { get; set; }
        [DataMember]
        public int? doku_ok { get; set; }
        [DataMember]
        public int? typ1 { get; set; }
        [DataMember]
        public int? typ2 { get; set; }
        [DataMember]
        public int? typ1preg { get; set; }
        [DataMember]
        public int? stat { get; set; }
        [DataMember]
        public int? stattyp1 { get; set; }
        [DataMember]
        public int? stattyp2 { get; set; }
        [DataMember]
        public int? stattyp3 { get; set; }
        /// <summary>
        /// patienten is the only non-nullable member, so unlike the others it cannot signal
        /// absence.
        /// </summary>
        [DataMember]
        public int patienten { get; set; }
        /// <summary>
        /// Nullable, and written as nil until a date is assigned.
        /// </summary>
        [DataMember]
        public DateTime? startdate { get; set; }
    }
}
