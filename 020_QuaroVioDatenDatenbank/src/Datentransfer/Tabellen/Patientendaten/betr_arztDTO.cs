/*
 * Carries one betr_arzt row, an integer ba_id with the texts ba_name and signatur, as an opt-in
 * data contract.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
	[DataContract]
	public class betr_arztDTO : DTOTabelleBasis
	{
		[DataMember]
		public int ba_id { get; set; }

		[DataMember]
		public string ba_name { get; set; }

		[DataMember]
		public string signatur { get; set; }

	}
}
