/*
 * Holds one serializable patient-data row in which nearly every value is a string, so the class
 * enforces no format, range or coding; null, empty or any text is accepted as given. The only
 * non-string members are the DateTime auf_dat, the int pat_nr and four bool? flags in the nss_
 * group. Members are declared in ordinal alphabetical order, which is also the element order the
 * serializer uses, so the listing order matches the wire order.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class neuropatDTO : DTOTabelleBasis
    {


        /// <summary>
        /// auf_dat is non-nullable and stays at default(DateTime) when a payload omits it, since
        /// the serializer does not run a constructor.
        /// </summary>
        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        [DataMember()]
        public string eri_impot
        {
            get;
            set;
        }


        [DataMember()]
        public string gastropa
        {
            get;
            set;
        }


        [DataMember()]
        public string herzfreqv
        {
            get;
            set;
        }


        /// <summary>
        /// iief5_1 to iief5_5 are five numbered strings; the digits in their names do not make them
        /// numeric, and callers must parse any number out of them.
        /// </summary>
        [DataMember()]
        public string iief5_1
        {
            get;
            set;
        }


        [DataMember()]
        public string iief5_2
        {
            get;
            set;
        }


        [DataMember()]
        public string iief5_3
        {
            get;
            set;
        }


        [DataMember()]
        public string iief5_4
        {
            get;
            set;
        }


        [DataMember()]
        public string iief5_5
        {
            get;
            set;
        }


        /// <summary>
        /// ndsl_ and ndsr_ share the same four suffixes asr, sch, tem and vib, so adding or
        /// renaming one side usually means doing the same on the other.
        /// </summary>
        [DataMember()]
        public string ndsl_asr
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsl_sch
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsl_tem
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsl_vib
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsr_asr
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsr_sch
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsr_tem
        {
            get;
            set;
        }


        [DataMember()]
        public string ndsr_vib
        {
            get;
            set;
        }


        [DataMember()]
        public string neuropad
        {
            get;
            set;
        }


        /// <summary>
        /// The nss_ group mixes types: nss_and, nss_ex_g, nss_fuss and nss_unts are bool?, the rest
        /// strings. nss_ex_g sorts before nss_exaz because '_' is below 'a' in ordinal order.
        /// </summary>
        [DataMember()]
        public bool? nss_and
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_bess
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_bren
        {
            get;
            set;
        }


        [DataMember()]
        public bool? nss_ex_g
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_exaz
        {
            get;
            set;
        }


        [DataMember()]
        public bool? nss_fuss
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_kram
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_loka
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_para
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_schm
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_schw
        {
            get;
            set;
        }


        [DataMember()]
        public string nss_taub
        {
            get;
            set;
        }


        [DataMember()]
        public bool? nss_unts
        {
            get;
            set;
        }


        [DataMember()]
        public string orthostase
        {
            get;
            set;
        }


        /// <summary>
        /// pat_nr is a plain int, so it reads as 0 when not set and cannot signal absence the way
        /// the nullable members can.
        /// </summary>
        [DataMember()]
        public int pat_nr
        {
            get;
            set;
        }


        [DataMember()]
        public string perineuro
        {
            get;
            set;
        }


        /// <summary>
        /// The pth_ members come in _l/_r pairs for the stems bein, schm, sens and vib, eight
        /// strings in all.
        /// </summary>
        [DataMember()]
        public string pth_bein_l
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_bein_r
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_schm_l
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_schm_r
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_sens_l
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_sens_r
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_vib_l
        {
            get;
            set;
        }


        [DataMember()]
        public string pth_vib_r
        {
            get;
            set;
        }


        /// <summary>
        /// The 24 sas_ strings cover numbers 1 to 12, each with an a and a b member. They are
        /// declared in ordinal order, so sas_10a to sas_12b come before sas_1a, matching the
        /// serializer's ordering; a new sas_13a would sort after sas_12b and before sas_1a, because
        /// '3' is below 'a'.
        /// </summary>
        [DataMember()]
        public string sas_10a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_10b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_11a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_11b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_12a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_12b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_1a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_1b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_2a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_2b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_3a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_3b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_4a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_4b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_5a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_5b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_6a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_6b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_7a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_7b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_8a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_8b
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_9a
        {
            get;
            set;
        }


        [DataMember()]
        public string sas_9b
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
        public string stiga_li
        {
            get;
            set;
        }


        /// <summary>
        /// stiga_li and stiga_re are another two-sided pair of strings, checked against nothing.
        /// </summary>
        [DataMember()]
        public string stiga_re
        {
            get;
            set;
        }
    }
}
