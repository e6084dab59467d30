/*
 * Flat data contract mixing text fields, nullable numbers and dates for DataContractSerializer.
 * Only the [DataMember] properties are written, each under its own property name. Because no Order
 * is given, they are emitted alphabetically after any members of DTOTabelleBasis rather than in
 * the declared order.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.DDG
{
    /// <summary>
    /// Renaming any property changes its element name on the wire, so both ends must agree on these
    /// exact spellings.
    /// </summary>
    [DataContract]
    public class ddg04dataDTO : DTOTabelleBasis
    {
        [DataMember]
        public string bdselbst { get; set; }
        [DataMember]
        public string bzselbst { get; set; }
        /// <summary>
        /// Nullable dates such as nach_dat are written as nil when null rather than left out,
        /// because EmitDefaultValue keeps its default of true.
        /// </summary>
        [DataMember]
        public DateTime? nach_dat { get; set; }
        [DataMember]
        public string fehlt { get; set; }
        [DataMember]
        public string anz_inj { get; set; }
        /// <summary>
        /// gfr_berech, like hba1c and krea, is kept as a string, so any numeric value has to be
        /// parsed before it is used in arithmetic.
        /// </summary>
        [DataMember]
        public string gfr_berech { get; set; }
        [DataMember]
        public string pumpe { get; set; }
        [DataMember]
        public string hypos { get; set; }
        [DataMember]
        public string inspraep { get; set; }
        [DataMember]
        public double? diabdauer { get; set; }
        [DataMember]
        public double? bmi { get; set; }

        [DataMember]
        public double? alter { get; set; }
        [DataMember]
        public string analoga { get; set; }
        [DataMember]
        public string analogk { get; set; }
        [DataMember]
        public string analogl { get; set; }
        /// <summary>
        /// auf_dat and pat_nr are the only non-nullable members here; an unset auf_dat still
        /// serializes, as DateTime.MinValue instead of nil.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }
        [DataMember]
        public string datenok { get; set; }
        [DataMember]
        public DateTime? datum { get; set; }
        [DataMember]
        public string diabtyp { get; set; }
        [DataMember]
        public string dialyse { get; set; }
        [DataMember]
        public string dialyse_ge { get; set; }
        [DataMember]
        public DateTime? eing_dat { get; set; }
        [DataMember]
        public string fusskompli { get; set; }
        [DataMember]
        public string geschl { get; set; }
        [DataMember]
        public double? gew { get; set; }
        [DataMember]
        public double? gros { get; set; }
        [DataMember]
        public string hba1c { get; set; }
        /// <summary>
        /// hba1c_s, hba1coben and hba1cunten are doubles, unlike the string hba1c, so they can be
        /// compared directly, for example hba1c_s against the upper and lower bounds.
        /// </summary>
        [DataMember]
        public double? hba1c_s { get; set; }
        [DataMember]
        public double? hba1coben { get; set; }
        [DataMember]
        public double? hba1cunten { get; set; }
        [DataMember]
        public double? insulin { get; set; }
        [DataMember]
        public int? ketos { get; set; }
        [DataMember]
        public string klinik { get; set; }
        [DataMember]
        public string krea { get; set; }
        [DataMember]
        public string oad_acarbo { get; set; }
        [DataMember]
        public string oad_dpp4 { get; set; }
        [DataMember]
        public string oad_glinid { get; set; }
        [DataMember]
        public string oad_glitaz { get; set; }
        [DataMember]
        public string oad_glp1 { get; set; }
        [DataMember]
        public string oad_metfor { get; set; }
        [DataMember]
        public string oad_sglt2 { get; set; }
        [DataMember]
        public string oad_sulfon { get; set; }
        [DataMember]
        public string orantidiab { get; set; }
        /// <summary>
        /// Defaults to 0 and is written as a real value, so a receiver cannot tell an unset number
        /// from an explicit 0.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public int? rrdia { get; set; }
        [DataMember]
        public int? rrdia_pat { get; set; }
        [DataMember]
        public int? rrsys { get; set; }
        [DataMember]
        public int? rrsys_pat { get; set; }
        [DataMember]
        public DateTime? schulung { get; set; }
        [DataMember]
        public string schwanger { get; set; }
        [DataMember]
        public string therziel { get; set; }
        [DataMember]
        public double? ualbumin { get; set; }
        [DataMember]
        public string unt_art { get; set; }
        [DataMember]
        public string wellbeing { get; set; }
    }
}
