/*
 * Carries string fields named covid, grippe, pneumo and zoster, plus impf_df and signatur, as a
 * data contract. They sit alongside the non-nullable pat_nr and auf_dat that the other patient
 * DTOs also declare.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class impfungDTO : DTOTabelleBasis
    {
         [DataMember]
	      public DateTime auf_dat {get; set;}

         [DataMember]
	      public string covid {get; set;}

         [DataMember]
	      public string grippe {get; set;}

         /// <summary>
         /// impf_dat is DateTime?, unlike auf_dat, so a missing date travels as nil instead of
         /// DateTime.MinValue.
         /// </summary>
         [DataMember]
	      public DateTime? impf_dat {get; set;}

         [DataMember]
	      public string impf_df {get; set;}

         [DataMember]
	      public int pat_nr {get; set;}

         [DataMember]
	      public string pneumo {get; set;}

         [DataMember]
	      public string signatur {get; set;}

         [DataMember]
	      public string zoster {get; set;}

   }

}
