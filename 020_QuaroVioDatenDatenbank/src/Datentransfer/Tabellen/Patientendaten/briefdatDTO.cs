/*
 * Carries one briefdat record as a data contract: the non-nullable pat_nr, brief_id, auf_dat and
 * termin, plus nullable flags, a count, an end date and several free-text fields. Only
 * [DataMember] properties are serialized, in ordinal alphabetical order by property name.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	[DataContract]
	public class briefdatDTO : DTOTabelleBasis
	{
		[DataMember]
		public string adressaten { get; set; }

		[DataMember]
		public bool? aggregiert { get; set; }

		[DataMember]
		public int? anzahl { get; set; }

		[DataMember]
		public DateTime auf_dat { get; set; }

		[DataMember]
		public int brief_id { get; set; }

		[DataMember]
		public string inhexcl { get; set; }

		[DataMember]
		public int pat_nr { get; set; }

		[DataMember]
		public string signatur { get; set; }

		[DataMember]
		public DateTime termin { get; set; }

		/// <summary>
		/// unters_bis is the only nullable date here; termin and auf_dat fall back to
		/// DateTime.MinValue when absent.
		/// </summary>
		[DataMember]
		public DateTime? unters_bis { get; set; }

		[DataMember]
		public string uschrift { get; set; }

		[DataMember]
		public bool? vorschau { get; set; }

		[DataMember]
		public string ziel { get; set; }

		[DataMember]
		public string zielopt { get; set; }

	}
}
