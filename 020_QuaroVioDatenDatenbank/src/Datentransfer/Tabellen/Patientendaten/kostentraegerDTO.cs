/*
 * Carries a k_id number with name, ort, plz and strasse strings as a data contract. Since k_id is
 * a plain int, an unset instance serializes 0, not nil.
 */
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class kostentraegerDTO : DTOTabelleBasis
    {
         [DataMember]
	      public int k_id {get; set;}

         [DataMember]
	      public string k_name {get; set;}

         [DataMember]
	      public string k_ort {get; set;}

         [DataMember]
	      public string k_plz {get; set;}

         [DataMember]
	      public string k_strasse {get; set;}

   }

}
