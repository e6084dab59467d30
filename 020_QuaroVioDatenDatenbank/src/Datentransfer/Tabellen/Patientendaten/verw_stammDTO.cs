/*
 * Serializable record in which several nullable dates each sit beside a string whose name ends in
 * fuz: dia_dat/diadatfuz, geb_dat/gebdatfuz, st1_dat/st1datfuz, st2_dat/st2datfuz and
 * tod_dat/toddatfuz. Both halves of each pair are stored independently, and no rule ties them
 * together. verw_nr is the only non-nullable member, so an unset instance serializes it as 0.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class verw_stammDTO : DTOTabelleBasis
    {
        [DataMember]
        public string chronkrank { get; set; }

        [DataMember]
        public DateTime? dia_dat { get; set; }

        [DataMember]
        public string diab_typ { get; set; }

        [DataMember]
        public string diadatfuz { get; set; }

        [DataMember]
        public DateTime? geb_dat { get; set; }

        [DataMember]
        public string gebdatfuz { get; set; }

        [DataMember]
        public string geschl { get; set; }

        /// <summary>
        /// hyperlipid and hypertonie are bool?, so null stays distinct from false.
        /// </summary>
        [DataMember]
        public bool? hyperlipid { get; set; }

        [DataMember]
        public bool? hypertonie { get; set; }

        [DataMember]
        public double? men_alter { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public DateTime? st1_dat { get; set; }

        [DataMember]
        public string st1datfuz { get; set; }

        [DataMember]
        public DateTime? st2_dat { get; set; }

        [DataMember]
        public string st2datfuz { get; set; }

        [DataMember]
        public DateTime? tod_dat { get; set; }

        [DataMember]
        public string toddatfuz { get; set; }

        /// <summary>
        /// ver_name and ver_vornam are free strings with no length or format rule in this class.
        /// </summary>
        [DataMember]
        public string ver_name { get; set; }

        [DataMember]
        public string ver_vornam { get; set; }

        [DataMember]
        public int verw_nr { get; set; }


    }
}
