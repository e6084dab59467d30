/*
 * Holds one row of patient data as a transfer object that DataContractSerializer writes and reads,
 * one [DataMember] auto-property per value under its own member name; no member has logic,
 * validation or links to another. The alias of System to global::System inside the namespace makes
 * every System.DateTime below bind to the framework type. The members follow repeated shapes, such
 * as four groups of a nullable flag, two nullable dates and two strings, and are declared in
 * ordinal alphabetical order, which is the order the serializer uses when no Order is given.
 */
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    [DataContract()]
    public class mitbetrDTO : DTOTabelleBasis
    {


        /// <summary>
        /// The nullable value members (int?, bool?, DateTime?) can hold null for no value, which
        /// the serializer writes as a nil element rather than a default such as 0 or false.
        /// </summary>
        [DataMember()]
        public int? anfangsber
        {
            get;
            set;
        }


        /// <summary>
        /// auf_dat and pat_nr are the only non-nullable value members here; if a payload lacks
        /// them, they stay at default(DateTime) and 0, because the serializer does not run a
        /// constructor.
        /// </summary>
        [DataMember()]
        public System.DateTime auf_dat
        {
            get;
            set;
        }


        [DataMember()]
        public int? dauerbetr
        {
            get;
            set;
        }


        [DataMember()]
        public int? diagnostik
        {
            get;
            set;
        }


        /// <summary>
        /// ende pairs with the string endefuz, as start pairs with startfuz further down; either
        /// half may be null and nothing here keeps the two in step.
        /// </summary>
        [DataMember()]
        public System.DateTime? ende
        {
            get;
            set;
        }


        [DataMember()]
        public string endefuz
        {
            get;
            set;
        }


        [DataMember()]
        public string mitbetr1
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


        /// <summary>
        /// psych_a, psych_b, psych_bf, psych_s and psych_sf set the pattern that richt_, sonst_ and
        /// team_ repeat: a bool?, then two DateTime? values, each followed by a string named with
        /// the same stem plus f, so a change to one group usually belongs in its siblings too.
        /// </summary>
        [DataMember()]
        public bool? psych_a
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? psych_b
        {
            get;
            set;
        }


        [DataMember()]
        public string psych_bf
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? psych_s
        {
            get;
            set;
        }


        [DataMember()]
        public string psych_sf
        {
            get;
            set;
        }


        [DataMember()]
        public bool? richt_a
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? richt_b
        {
            get;
            set;
        }


        [DataMember()]
        public string richt_bf
        {
            get;
            set;
        }


        /// <summary>
        /// richt_e and richt_g are flags that only the richt_ group has, on top of the five-member
        /// pattern.
        /// </summary>
        [DataMember()]
        public bool? richt_e
        {
            get;
            set;
        }


        [DataMember()]
        public bool? richt_g
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? richt_s
        {
            get;
            set;
        }


        [DataMember()]
        public string richt_sf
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
        public bool? sonst_a
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? sonst_b
        {
            get;
            set;
        }


        [DataMember()]
        public string sonst_bf
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? sonst_s
        {
            get;
            set;
        }


        [DataMember()]
        public string sonst_sf
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? start
        {
            get;
            set;
        }


        [DataMember()]
        public string startfuz
        {
            get;
            set;
        }


        [DataMember()]
        public bool? team_a
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? team_b
        {
            get;
            set;
        }


        [DataMember()]
        public string team_bf
        {
            get;
            set;
        }


        [DataMember()]
        public System.DateTime? team_s
        {
            get;
            set;
        }


        [DataMember()]
        public string team_sf
        {
            get;
            set;
        }


        [DataMember()]
        public int? therapie
        {
            get;
            set;
        }


        [DataMember()]
        public string wgpsych
        {
            get;
            set;
        }
    }
}
