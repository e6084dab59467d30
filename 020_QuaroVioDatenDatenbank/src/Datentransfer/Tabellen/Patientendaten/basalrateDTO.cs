/*
 * Carries one basalrate record between the database layer and its callers as a data contract: a
 * non-nullable date and patient number, forty-eight nullable numeric slots bas_0 to bas_47, and a
 * few text and integer fields. Only properties tagged [DataMember] take part in
 * DataContractSerializer output. With no Name or Order given, each element is named after its
 * property, and members are written in ordinal alphabetical order after any members of
 * DTOTabelleBasis.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	/// <summary>
	/// [DataContract] makes serialization opt-in, so a property added here without [DataMember] is
	/// silently left out of the transferred data.
	/// </summary>
	[DataContract]
	public class basalrateDTO : DTOTabelleBasis
	{
		/// <summary>
		/// auf_dat is a non-nullable DateTime, so it cannot express "no value"; a record
		/// deserialized without this element keeps default(DateTime), that is DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime auf_dat { get; set; }

		/// <summary>
		/// Each bas_ slot is double?, so null, written as a nil element, stays distinct from 0.0,
		/// and readers must handle null for every slot separately.
		/// </summary>
		[DataMember]
		public double? bas_0 { get; set; }

		[DataMember]
		public double? bas_1 { get; set; }

		/// <summary>
		/// bas_10 comes before bas_2 because the list follows ordinal string order, the same order
		/// DataContractSerializer uses when no Order is set; the source order itself does not
		/// change the wire order.
		/// </summary>
		[DataMember]
		public double? bas_10 { get; set; }

		[DataMember]
		public double? bas_11 { get; set; }

		[DataMember]
		public double? bas_12 { get; set; }

		[DataMember]
		public double? bas_13 { get; set; }

		[DataMember]
		public double? bas_14 { get; set; }

		[DataMember]
		public double? bas_15 { get; set; }

		[DataMember]
		public double? bas_16 { get; set; }

		[DataMember]
		public double? bas_17 { get; set; }

		[DataMember]
		public double? bas_18 { get; set; }

		[DataMember]
		public double? bas_19 { get; set; }

		[DataMember]
		public double? bas_2 { get; set; }

		[DataMember]
		public double? bas_20 { get; set; }

		[DataMember]
		public double? bas_21 { get; set; }

		[DataMember]
		public double? bas_22 { get; set; }

		[DataMember]
		public double? bas_23 { get; set; }

		[DataMember]
		public double? bas_24 { get; set; }

		[DataMember]
		public double? bas_25 { get; set; }

		[DataMember]
		public double? bas_26 { get; set; }

		[DataMember]
		public double? bas_27 { get; set; }

		[DataMember]
		public double? bas_28 { get; set; }

		[DataMember]
		public double? bas_29 { get; set; }

		[DataMember]
		public double? bas_3 { get; set; }

		[DataMember]
		public double? bas_30 { get; set; }

		[DataMember]
		public double? bas_31 { get; set; }

		[DataMember]
		public double? bas_32 { get; set; }

		[DataMember]
		public double? bas_33 { get; set; }

		[DataMember]
		public double? bas_34 { get; set; }

		[DataMember]
		public double? bas_35 { get; set; }

		[DataMember]
		public double? bas_36 { get; set; }

		[DataMember]
		public double? bas_37 { get; set; }

		[DataMember]
		public double? bas_38 { get; set; }

		[DataMember]
		public double? bas_39 { get; set; }

		[DataMember]
		public double? bas_4 { get; set; }

		[DataMember]
		public double? bas_40 { get; set; }

		[DataMember]
		public double? bas_41 { get; set; }

		[DataMember]
		public double? bas_42 { get; set; }

		[DataMember]
		public double? bas_43 { get; set; }

		[DataMember]
		public double? bas_44 { get; set; }

		[DataMember]
		public double? bas_45 { get; set; }

		[DataMember]
		public double? bas_46 { get; set; }

		/// <summary>
		/// bas_47 is the highest index, so the slots run from 0 to 47 with no gap, 48 in all;
		/// renaming any of them changes its element name and breaks exchange with the other side.
		/// </summary>
		[DataMember]
		public double? bas_47 { get; set; }

		[DataMember]
		public double? bas_5 { get; set; }

		[DataMember]
		public double? bas_6 { get; set; }

		[DataMember]
		public double? bas_7 { get; set; }

		[DataMember]
		public double? bas_8 { get; set; }

		[DataMember]
		public double? bas_9 { get; set; }

		/// <summary>
		/// As a string, bis_empf is null rather than empty when the element is absent.
		/// </summary>
		[DataMember]
		public string bis_empf { get; set; }

		[DataMember]
		public int? intervall { get; set; }

		/// <summary>
		/// pat_nr is a plain int, so a missing element leaves 0, not null.
		/// </summary>
		[DataMember]
		public int pat_nr { get; set; }

		[DataMember]
		public string signatur { get; set; }

	}
}
