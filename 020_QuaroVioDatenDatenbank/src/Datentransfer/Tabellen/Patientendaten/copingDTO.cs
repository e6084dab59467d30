/*
 * Carries one coping record as a data contract: the patient number, auf_dat and an optional
 * cop_dat, followed by item answers and totals for four item groups prefixed gad7_, paid_, phq9_
 * and who5_. Every item and total is a string, so the contract enforces no numeric range, and this
 * class does no scoring or parsing.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	[DataContract]
	public class copingDTO : DTOTabelleBasis
	{
		[DataMember]
		public DateTime auf_dat { get; set; }

		/// <summary>
		/// cop_dat is nullable, unlike auf_dat, so a record can be sent without it.
		/// </summary>
		[DataMember]
		public DateTime? cop_dat { get; set; }

		/// <summary>
		/// gad7_1 to gad7_7 are seven items, followed by gad7_ges; nothing here checks that the
		/// total agrees with the items.
		/// </summary>
		[DataMember]
		public string gad7_1 { get; set; }

		[DataMember]
		public string gad7_2 { get; set; }

		[DataMember]
		public string gad7_3 { get; set; }

		[DataMember]
		public string gad7_4 { get; set; }

		[DataMember]
		public string gad7_5 { get; set; }

		[DataMember]
		public string gad7_6 { get; set; }

		[DataMember]
		public string gad7_7 { get; set; }

		[DataMember]
		public string gad7_ges { get; set; }

		/// <summary>
		/// The paid_ items run from 1 to 20 but are declared in ordinal string order (paid_1,
		/// paid_10 to paid_19, paid_2, paid_20, paid_3 and so on), matching the serializer's
		/// default order; new items may go anywhere in the source, because the serializer sorts
		/// them anyway.
		/// </summary>
		[DataMember]
		public string paid_1 { get; set; }

		[DataMember]
		public string paid_10 { get; set; }

		[DataMember]
		public string paid_11 { get; set; }

		[DataMember]
		public string paid_12 { get; set; }

		[DataMember]
		public string paid_13 { get; set; }

		[DataMember]
		public string paid_14 { get; set; }

		[DataMember]
		public string paid_15 { get; set; }

		[DataMember]
		public string paid_16 { get; set; }

		[DataMember]
		public string paid_17 { get; set; }

		[DataMember]
		public string paid_18 { get; set; }

		[DataMember]
		public string paid_19 { get; set; }

		[DataMember]
		public string paid_2 { get; set; }

		[DataMember]
		public string paid_20 { get; set; }

		[DataMember]
		public string paid_3 { get; set; }

		[DataMember]
		public string paid_4 { get; set; }

		[DataMember]
		public string paid_5 { get; set; }

		[DataMember]
		public string paid_6 { get; set; }

		[DataMember]
		public string paid_7 { get; set; }

		[DataMember]
		public string paid_8 { get; set; }

		[DataMember]
		public string paid_9 { get; set; }

		[DataMember]
		public string paid_ges { get; set; }

		[DataMember]
		public int pat_nr { get; set; }

		/// <summary>
		/// phq9_1 to phq9_9 are followed by phq9_ges and also phq9_zus, an extra field beyond the
		/// nine items and the total.
		/// </summary>
		[DataMember]
		public string phq9_1 { get; set; }

		[DataMember]
		public string phq9_2 { get; set; }

		[DataMember]
		public string phq9_3 { get; set; }

		[DataMember]
		public string phq9_4 { get; set; }

		[DataMember]
		public string phq9_5 { get; set; }

		[DataMember]
		public string phq9_6 { get; set; }

		[DataMember]
		public string phq9_7 { get; set; }

		[DataMember]
		public string phq9_8 { get; set; }

		[DataMember]
		public string phq9_9 { get; set; }

		[DataMember]
		public string phq9_ges { get; set; }

		[DataMember]
		public string phq9_zus { get; set; }

		[DataMember]
		public string signatur { get; set; }

		/// <summary>
		/// who5_1 to who5_5 and who5_ges close the contract; as strings they may arrive null, empty
		/// or non-numeric.
		/// </summary>
		[DataMember]
		public string who5_1 { get; set; }

		[DataMember]
		public string who5_2 { get; set; }

		[DataMember]
		public string who5_3 { get; set; }

		[DataMember]
		public string who5_4 { get; set; }

		[DataMember]
		public string who5_5 { get; set; }

		[DataMember]
		public string who5_ges { get; set; }

	}
}
