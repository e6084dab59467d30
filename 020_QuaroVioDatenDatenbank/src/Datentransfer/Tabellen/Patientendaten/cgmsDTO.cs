/*
 * Carries one cgms record as a data contract, keyed by the non-nullable pat_nr and auf_dat, with
 * mostly nullable measurements and counters plus the text fields geraet, indikation and signatur.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	[DataContract]
	public class cgmsDTO : DTOTabelleBasis
	{
		[DataMember]
		public DateTime auf_dat { get; set; }

		[DataMember]
		public string geraet { get; set; }

		/// <summary>
		/// Null in any double? member means the value was not supplied; it is not turned into 0.
		/// </summary>
		[DataMember]
		public double? hoch_gl { get; set; }

		[DataMember]
		public string indikation { get; set; }

		[DataMember]
		public double? mittelwert { get; set; }

		[DataMember]
		public double? nied_gluk { get; set; }

		[DataMember]
		public int pat_nr { get; set; }

		/// <summary>
		/// rech_gl, rech_glh and rech_gln are int? while the neighbouring values are double?, so a
		/// fractional value sent for one of these three makes deserialization fail instead of being
		/// rounded.
		/// </summary>
		[DataMember]
		public int? rech_gl { get; set; }

		[DataMember]
		public int? rech_glh { get; set; }

		[DataMember]
		public int? rech_gln { get; set; }

		[DataMember]
		public double? scanstag { get; set; }

		[DataMember]
		public double? shoch_gl { get; set; }

		[DataMember]
		public string signatur { get; set; }

		[DataMember]
		public double? snied_gluk { get; set; }

		[DataMember]
		public double? tir { get; set; }

		[DataMember]
		public double? varkoeff { get; set; }

		[DataMember]
		public double? zhoch_gl { get; set; }

		[DataMember]
		public double? znied_gl { get; set; }

	}
}
