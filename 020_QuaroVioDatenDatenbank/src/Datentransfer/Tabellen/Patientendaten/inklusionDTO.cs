/*
 * Groups one patient's inclusion-table values for serialization, with pat_nr and auf_dat as
 * non-nullable members. The other members are nullable numbers or flags, or strings, several of
 * which come in plain and _d pairs (krankb, leist, pfleg).
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class inklusionDTO : DTOTabelleBasis
    {
         [DataMember]
	      public DateTime auf_dat {get; set;}

         /// <summary>
         /// grad_behin is int?, so an unknown value stays null rather than 0.
         /// </summary>
         [DataMember]
	      public int? grad_behin {get; set;}

         [DataMember]
	      public string krankb {get; set;}

         [DataMember]
	      public string krankb_d {get; set;}

         [DataMember]
	      public string krankenpfl {get; set;}

         [DataMember]
	      public string leist {get; set;}

         [DataMember]
	      public string leist_d {get; set;}

         /// <summary>
         /// The eight merk_ flags (ag, b, bl, g, gl, h, rf, tbl) are each bool?. Null, false and
         /// true are all separate states, and the class allows any combination of them.
         /// </summary>
         [DataMember]
	      public bool? merk_ag {get; set;}

         [DataMember]
	      public bool? merk_b {get; set;}

         [DataMember]
	      public bool? merk_bl {get; set;}

         [DataMember]
	      public bool? merk_g {get; set;}

         [DataMember]
	      public bool? merk_gl {get; set;}

         [DataMember]
	      public bool? merk_h {get; set;}

         [DataMember]
	      public bool? merk_rf {get; set;}

         [DataMember]
	      public bool? merk_tbl {get; set;}

         [DataMember]
	      public int pat_nr {get; set;}

         [DataMember]
	      public string pfleg {get; set;}

         [DataMember]
	      public string pfleg_d {get; set;}

         [DataMember]
	      public string pflegegrad {get; set;}

         [DataMember]
	      public string signatur {get; set;}

   }

}
