/*
 * Carries one ct record as a data contract. Most members form parallel families that differ only
 * by prefix and suffix: four text slots with the suffixes _morg, _mitt, _abend and _spat for each
 * of alte_, altk_, type_ and typk_, matching b_ and e_ numeric series, and paired _b/_e flags and
 * values. Apart from pat_nr and auf_dat, every member is nullable or a string, so a partly filled
 * record round-trips with its gaps intact.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	[DataContract]
	public class ctDTO : DTOTabelleBasis
	{
		/// <summary>
		/// The alte_, altk_, type_ and typk_ groups share the same four suffixes; a further time
		/// slot has to be added to all four groups to keep them parallel.
		/// </summary>
		[DataMember]
		public string alte_abend { get; set; }

		[DataMember]
		public string alte_mitt { get; set; }

		[DataMember]
		public string alte_morg { get; set; }

		[DataMember]
		public string alte_spat { get; set; }

		[DataMember]
		public string altk_abend { get; set; }

		[DataMember]
		public string altk_mitt { get; set; }

		[DataMember]
		public string altk_morg { get; set; }

		[DataMember]
		public string altk_spat { get; set; }

		[DataMember]
		public DateTime auf_dat { get; set; }

		/// <summary>
		/// b_be07 to b_be20 are seven suffixed values followed by b_ges_be and b_ges_kal; the class
		/// does not compute or check these totals, and b_ges_kal is int? while the parts are
		/// double?.
		/// </summary>
		[DataMember]
		public double? b_be07 { get; set; }

		[DataMember]
		public double? b_be09 { get; set; }

		[DataMember]
		public double? b_be10 { get; set; }

		[DataMember]
		public double? b_be12 { get; set; }

		[DataMember]
		public double? b_be15 { get; set; }

		[DataMember]
		public double? b_be18 { get; set; }

		[DataMember]
		public double? b_be20 { get; set; }

		[DataMember]
		public double? b_ges_be { get; set; }

		[DataMember]
		public int? b_ges_kal { get; set; }

		[DataMember]
		public string bish_pen { get; set; }

		/// <summary>
		/// The e_ series mirrors the b_ series suffix for suffix, including the two ges totals, so
		/// keep both series in step when a suffix is added or removed.
		/// </summary>
		[DataMember]
		public double? e_be07 { get; set; }

		[DataMember]
		public double? e_be09 { get; set; }

		[DataMember]
		public double? e_be10 { get; set; }

		[DataMember]
		public double? e_be12 { get; set; }

		[DataMember]
		public double? e_be15 { get; set; }

		[DataMember]
		public double? e_be18 { get; set; }

		[DataMember]
		public double? e_be20 { get; set; }

		[DataMember]
		public double? e_ges_be { get; set; }

		[DataMember]
		public int? e_ges_kal { get; set; }

		[DataMember]
		public string e_praep { get; set; }

		/// <summary>
		/// emth_fakto is int?, while the emth_l_ and emth_s_ values are double?; those two groups
		/// each use the suffixes _mo, _mi, _ab and _sp.
		/// </summary>
		[DataMember]
		public int? emth_fakto { get; set; }

		[DataMember]
		public double? emth_l_ab { get; set; }

		[DataMember]
		public double? emth_l_mi { get; set; }

		[DataMember]
		public double? emth_l_mo { get; set; }

		[DataMember]
		public double? emth_l_sp { get; set; }

		[DataMember]
		public string emth_pen { get; set; }

		[DataMember]
		public double? emth_s_ab { get; set; }

		[DataMember]
		public double? emth_s_mi { get; set; }

		[DataMember]
		public double? emth_s_mo { get; set; }

		[DataMember]
		public double? emth_s_sp { get; set; }

		[DataMember]
		public double? ins_abw { get; set; }

		/// <summary>
		/// k_a_kfa is int?, while k_a_l2 to k_a_l5 and k_a_s2 to k_a_s5 are double? and start at
		/// index 2, with no index 1 member.
		/// </summary>
		[DataMember]
		public int? k_a_kfa { get; set; }

		[DataMember]
		public double? k_a_l2 { get; set; }

		[DataMember]
		public double? k_a_l3 { get; set; }

		[DataMember]
		public double? k_a_l4 { get; set; }

		[DataMember]
		public double? k_a_l5 { get; set; }

		[DataMember]
		public double? k_a_s2 { get; set; }

		[DataMember]
		public double? k_a_s3 { get; set; }

		[DataMember]
		public double? k_a_s4 { get; set; }

		[DataMember]
		public double? k_a_s5 { get; set; }

		[DataMember]
		public int pat_nr { get; set; }

		/// <summary>
		/// pen_b, pen_e, smrtpn_b and smrtpn_e are bool?, so each has three states: true, false and
		/// null for not recorded.
		/// </summary>
		[DataMember]
		public bool? pen_b { get; set; }

		[DataMember]
		public bool? pen_e { get; set; }

		[DataMember]
		public string praep { get; set; }

		[DataMember]
		public string signatur { get; set; }

		[DataMember]
		public bool? smrtpn_b { get; set; }

		[DataMember]
		public bool? smrtpn_e { get; set; }

		[DataMember]
		public string type_abend { get; set; }

		[DataMember]
		public string type_mitt { get; set; }

		[DataMember]
		public string type_morg { get; set; }

		[DataMember]
		public string type_spat { get; set; }

		[DataMember]
		public string typk_abend { get; set; }

		[DataMember]
		public string typk_mitt { get; set; }

		[DataMember]
		public string typk_morg { get; set; }

		[DataMember]
		public string typk_spat { get; set; }

		/// <summary>
		/// The wi_ members come in _b/_e pairs: wi_a_ as text, and wi_d_ and wi_dt_ as double?.
		/// </summary>
		[DataMember]
		public string wi_a_b { get; set; }

		[DataMember]
		public string wi_a_e { get; set; }

		[DataMember]
		public double? wi_d_b { get; set; }

		[DataMember]
		public double? wi_d_e { get; set; }

		[DataMember]
		public double? wi_dt_b { get; set; }

		[DataMember]
		public double? wi_dt_e { get; set; }

	}
}
