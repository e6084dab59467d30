/*
 * Data contract of an integer pat_nr, a date and many string fields, serialized by
 * DataContractSerializer. The string members start as null and are sent as nil, while pat_nr and
 * auf_dat can never be nil.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    [DataContract]
    public class ddg04schulDTO : DTOTabelleBasis
    {
        /// <summary>
        /// Defaults to 0 and serializes as 0 when unset, as pat_nr does in ddg04dataDTO.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public string hypoglyk { get; set; }
        [DataMember]
        public string hyperglyk { get; set; }
        [DataMember]
        public string keto { get; set; }
        [DataMember]
        public string folgeerkra { get; set; }
        [DataMember]
        public string psychsoz { get; set; }
        [DataMember]
        public string grundlag { get; set; }
        [DataMember]
        public string oad { get; set; }
        /// <summary>
        /// insulin is a string here but a double? in ddg04dataDTO, so code copying between the two
        /// must convert.
        /// </summary>
        [DataMember]
        public string insulin { get; set; }
        [DataMember]
        public string pumpe { get; set; }
        [DataMember]
        public string selbstkont { get; set; }
        [DataMember]
        public string kontrollen { get; set; }
        [DataMember]
        public string injektion { get; set; }
        [DataMember]
        public string ernaehr { get; set; }
        [DataMember]
        public string hyperton { get; set; }
        [DataMember]
        public string klinik { get; set; }
        [DataMember]
        public string besonder { get; set; }
        [DataMember]
        public string diab_typ { get; set; }
        /// <summary>
        /// A plain DateTime, so an unset instance sends DateTime.MinValue instead of nil.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }

    }
}
