/*
 * Carries one record of numeric values for a patient across a data-contract boundary. A patient
 * number, a date and a signature string identify the row, and every other member is a nullable
 * double, so any single value can be absent without affecting the others. The class has no
 * behaviour of its own: DataContractSerializer reads and writes its settable properties by name.
 * Property names combine a prefix (ga, ge, gl, og, ta), a tag (bz, cp, ir, imi) and a numeric
 * suffix, and each prefix uses its own set of suffixes.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// Every property has [DataMember] without Name or Order. The property name is therefore the
    /// serialized element name, and members are written in alphabetical order. Renaming a property
    /// breaks compatibility with data written under the old name, while moving it within the source
    /// changes nothing on the wire.
    /// </summary>
    [DataContract]
    public class testeDTO : DTOTabelleBasis
    {
        /// <summary>
        /// Non-nullable, unlike the measurement members. An unset value stays at DateTime.MinValue
        /// and is still serialized rather than left out.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// The ga group has two series. In series 1, bz, cp and ir each use suffixes 0, 1, 3, 5,
        /// 10, 15, 20, 30 and 40, and series 2 uses 15, 30, 45 and 60. A null value is written as a
        /// nil element, not as zero.
        /// </summary>
        [DataMember]
        public double? ga_bz1_0 { get; set; }

        [DataMember]
        public double? ga_bz1_1 { get; set; }

        /// <summary>
        /// Properties are listed in ordinal name order, which puts _10, _15 and _20 before _3. The
        /// serializer sorts members the same ordinal way, so source order and wire order agree.
        /// </summary>
        [DataMember]
        public double? ga_bz1_10 { get; set; }

        [DataMember]
        public double? ga_bz1_15 { get; set; }

        [DataMember]
        public double? ga_bz1_20 { get; set; }

        [DataMember]
        public double? ga_bz1_3 { get; set; }

        [DataMember]
        public double? ga_bz1_30 { get; set; }

        [DataMember]
        public double? ga_bz1_40 { get; set; }

        [DataMember]
        public double? ga_bz1_5 { get; set; }

        /// <summary>
        /// Series 2 has no _0 member; its lowest suffix is 15.
        /// </summary>
        [DataMember]
        public double? ga_bz2_15 { get; set; }

        [DataMember]
        public double? ga_bz2_30 { get; set; }

        [DataMember]
        public double? ga_bz2_45 { get; set; }

        [DataMember]
        public double? ga_bz2_60 { get; set; }

        /// <summary>
        /// Same suffix set as ga_bz1. Adding a suffix to one tag without the others would leave bz,
        /// cp and ir out of step within ga.
        /// </summary>
        [DataMember]
        public double? ga_cp1_0 { get; set; }

        [DataMember]
        public double? ga_cp1_1 { get; set; }

        [DataMember]
        public double? ga_cp1_10 { get; set; }

        [DataMember]
        public double? ga_cp1_15 { get; set; }

        [DataMember]
        public double? ga_cp1_20 { get; set; }

        [DataMember]
        public double? ga_cp1_3 { get; set; }

        [DataMember]
        public double? ga_cp1_30 { get; set; }

        [DataMember]
        public double? ga_cp1_40 { get; set; }

        [DataMember]
        public double? ga_cp1_5 { get; set; }

        /// <summary>
        /// Mirrors ga_bz2: suffixes 15, 30, 45 and 60.
        /// </summary>
        [DataMember]
        public double? ga_cp2_15 { get; set; }

        [DataMember]
        public double? ga_cp2_30 { get; set; }

        [DataMember]
        public double? ga_cp2_45 { get; set; }

        [DataMember]
        public double? ga_cp2_60 { get; set; }

        /// <summary>
        /// The ir tag completes the ga group with the same nine series-1 suffixes as bz and cp.
        /// </summary>
        [DataMember]
        public double? ga_ir1_0 { get; set; }

        [DataMember]
        public double? ga_ir1_1 { get; set; }

        [DataMember]
        public double? ga_ir1_10 { get; set; }

        [DataMember]
        public double? ga_ir1_15 { get; set; }

        [DataMember]
        public double? ga_ir1_20 { get; set; }

        [DataMember]
        public double? ga_ir1_3 { get; set; }

        [DataMember]
        public double? ga_ir1_30 { get; set; }

        [DataMember]
        public double? ga_ir1_40 { get; set; }

        [DataMember]
        public double? ga_ir1_5 { get; set; }

        /// <summary>
        /// Last series of the ga group, again using suffixes 15 to 60 in steps of 15.
        /// </summary>
        [DataMember]
        public double? ga_ir2_15 { get; set; }

        [DataMember]
        public double? ga_ir2_30 { get; set; }

        [DataMember]
        public double? ga_ir2_45 { get; set; }

        [DataMember]
        public double? ga_ir2_60 { get; set; }

        /// <summary>
        /// The ge group has only series 1, with suffixes 0, 1, 3, 5, 10, 15, 20, 30, 45 and 60.
        /// Unlike ga, it has 45 and 60 but no 40, and it has no series-2 members at all.
        /// </summary>
        [DataMember]
        public double? ge_bz1_0 { get; set; }

        [DataMember]
        public double? ge_bz1_1 { get; set; }

        [DataMember]
        public double? ge_bz1_10 { get; set; }

        [DataMember]
        public double? ge_bz1_15 { get; set; }

        [DataMember]
        public double? ge_bz1_20 { get; set; }

        [DataMember]
        public double? ge_bz1_3 { get; set; }

        [DataMember]
        public double? ge_bz1_30 { get; set; }

        [DataMember]
        public double? ge_bz1_45 { get; set; }

        [DataMember]
        public double? ge_bz1_5 { get; set; }

        [DataMember]
        public double? ge_bz1_60 { get; set; }

        /// <summary>
        /// Same ten suffixes as ge_bz1.
        /// </summary>
        [DataMember]
        public double? ge_cp1_0 { get; set; }

        [DataMember]
        public double? ge_cp1_1 { get; set; }

        [DataMember]
        public double? ge_cp1_10 { get; set; }

        [DataMember]
        public double? ge_cp1_15 { get; set; }

        [DataMember]
        public double? ge_cp1_20 { get; set; }

        [DataMember]
        public double? ge_cp1_3 { get; set; }

        [DataMember]
        public double? ge_cp1_30 { get; set; }

        [DataMember]
        public double? ge_cp1_45 { get; set; }

        [DataMember]
        public double? ge_cp1_5 { get; set; }

        [DataMember]
        public double? ge_cp1_60 { get; set; }

        /// <summary>
        /// Same ten suffixes as ge_bz1 and ge_cp1.
        /// </summary>
        [DataMember]
        public double? ge_ir1_0 { get; set; }

        [DataMember]
        public double? ge_ir1_1 { get; set; }

        [DataMember]
        public double? ge_ir1_10 { get; set; }

        [DataMember]
        public double? ge_ir1_15 { get; set; }

        [DataMember]
        public double? ge_ir1_20 { get; set; }

        [DataMember]
        public double? ge_ir1_3 { get; set; }

        [DataMember]
        public double? ge_ir1_30 { get; set; }

        [DataMember]
        public double? ge_ir1_45 { get; set; }

        [DataMember]
        public double? ge_ir1_5 { get; set; }

        [DataMember]
        public double? ge_ir1_60 { get; set; }

        /// <summary>
        /// The gl group has no series digit in its names. It uses suffixes 0, 2, 4, 6, 8, 10, 15
        /// and 20 for bz and cp.
        /// </summary>
        [DataMember]
        public double? gl_bz_0 { get; set; }

        [DataMember]
        public double? gl_bz_10 { get; set; }

        [DataMember]
        public double? gl_bz_15 { get; set; }

        [DataMember]
        public double? gl_bz_2 { get; set; }

        [DataMember]
        public double? gl_bz_20 { get; set; }

        [DataMember]
        public double? gl_bz_4 { get; set; }

        [DataMember]
        public double? gl_bz_6 { get; set; }

        [DataMember]
        public double? gl_bz_8 { get; set; }

        /// <summary>
        /// Same eight suffixes as gl_bz.
        /// </summary>
        [DataMember]
        public double? gl_cp_0 { get; set; }

        [DataMember]
        public double? gl_cp_10 { get; set; }

        [DataMember]
        public double? gl_cp_15 { get; set; }

        [DataMember]
        public double? gl_cp_2 { get; set; }

        [DataMember]
        public double? gl_cp_20 { get; set; }

        [DataMember]
        public double? gl_cp_4 { get; set; }

        [DataMember]
        public double? gl_cp_6 { get; set; }

        [DataMember]
        public double? gl_cp_8 { get; set; }

        /// <summary>
        /// gl uses the tag imi where the other groups use ir, with the same suffixes as gl_bz and
        /// gl_cp.
        /// </summary>
        [DataMember]
        public double? gl_imi_0 { get; set; }

        [DataMember]
        public double? gl_imi_10 { get; set; }

        [DataMember]
        public double? gl_imi_15 { get; set; }

        [DataMember]
        public double? gl_imi_2 { get; set; }

        [DataMember]
        public double? gl_imi_20 { get; set; }

        [DataMember]
        public double? gl_imi_4 { get; set; }

        [DataMember]
        public double? gl_imi_6 { get; set; }

        [DataMember]
        public double? gl_imi_8 { get; set; }

        /// <summary>
        /// The og group has no series digit and uses suffixes 0, 30, 60, 90 and 120 for bz, cp and
        /// ir.
        /// </summary>
        [DataMember]
        public double? og_bz_0 { get; set; }

        [DataMember]
        public double? og_bz_120 { get; set; }

        [DataMember]
        public double? og_bz_30 { get; set; }

        [DataMember]
        public double? og_bz_60 { get; set; }

        [DataMember]
        public double? og_bz_90 { get; set; }

        [DataMember]
        public double? og_cp_0 { get; set; }

        [DataMember]
        public double? og_cp_120 { get; set; }

        [DataMember]
        public double? og_cp_30 { get; set; }

        [DataMember]
        public double? og_cp_60 { get; set; }

        [DataMember]
        public double? og_cp_90 { get; set; }

        /// <summary>
        /// Third og tag, same five suffixes.
        /// </summary>
        [DataMember]
        public double? og_ir_0 { get; set; }

        [DataMember]
        public double? og_ir_120 { get; set; }

        [DataMember]
        public double? og_ir_30 { get; set; }

        [DataMember]
        public double? og_ir_60 { get; set; }

        [DataMember]
        public double? og_ir_90 { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset patient number stays 0 and is serialized as 0. The
        /// receiving side cannot tell it apart from a real 0.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }

        /// <summary>
        /// A reference type, so unlike pat_nr it can arrive as null.
        /// </summary>
        [DataMember]
        public string signatur { get; set; }

        /// <summary>
        /// Series 1 of the ta group uses suffixes 0, 1, 3, 5, 10, 20 and 40. It lacks the 15 and 30
        /// that ga series 1 has, so the two groups cannot share one suffix list.
        /// </summary>
        [DataMember]
        public double? ta_bz1_0 { get; set; }

        [DataMember]
        public double? ta_bz1_1 { get; set; }

        [DataMember]
        public double? ta_bz1_10 { get; set; }

        [DataMember]
        public double? ta_bz1_20 { get; set; }

        [DataMember]
        public double? ta_bz1_3 { get; set; }

        [DataMember]
        public double? ta_bz1_40 { get; set; }

        [DataMember]
        public double? ta_bz1_5 { get; set; }

        /// <summary>
        /// ta series 2 matches ga series 2: suffixes 15, 30, 45 and 60.
        /// </summary>
        [DataMember]
        public double? ta_bz2_15 { get; set; }

        [DataMember]
        public double? ta_bz2_30 { get; set; }

        [DataMember]
        public double? ta_bz2_45 { get; set; }

        [DataMember]
        public double? ta_bz2_60 { get; set; }

        /// <summary>
        /// Same seven series-1 suffixes as ta_bz1.
        /// </summary>
        [DataMember]
        public double? ta_cp1_0 { get; set; }

        [DataMember]
        public double? ta_cp1_1 { get; set; }

        [DataMember]
        public double? ta_cp1_10 { get; set; }

        [DataMember]
        public double? ta_cp1_20 { get; set; }

        [DataMember]
        public double? ta_cp1_3 { get; set; }

        [DataMember]
        public double? ta_cp1_40 { get; set; }

        [DataMember]
        public double? ta_cp1_5 { get; set; }

        [DataMember]
        public double? ta_cp2_15 { get; set; }

        [DataMember]
        public double? ta_cp2_30 { get; set; }

        [DataMember]
        public double? ta_cp2_45 { get; set; }

        [DataMember]
        public double? ta_cp2_60 { get; set; }

        /// <summary>
        /// Same seven series-1 suffixes as ta_bz1 and ta_cp1.
        /// </summary>
        [DataMember]
        public double? ta_ir1_0 { get; set; }

        [DataMember]
        public double? ta_ir1_1 { get; set; }

        [DataMember]
        public double? ta_ir1_10 { get; set; }

        [DataMember]
        public double? ta_ir1_20 { get; set; }

        [DataMember]
        public double? ta_ir1_3 { get; set; }

        [DataMember]
        public double? ta_ir1_40 { get; set; }

        [DataMember]
        public double? ta_ir1_5 { get; set; }

        /// <summary>
        /// Closes the ta group, which matches ga in shape (three tags by two series) but not in its
        /// series-1 suffixes.
        /// </summary>
        [DataMember]
        public double? ta_ir2_15 { get; set; }

        [DataMember]
        public double? ta_ir2_30 { get; set; }

        [DataMember]
        public double? ta_ir2_45 { get; set; }

        [DataMember]
        public double? ta_ir2_60 { get; set; }
    }
}
