/*
 * Holds a large set of answers as a data contract. They fall into groups by prefix: e_, ek_ and
 * j_. Most answers are strings, while some are bool? flags or int? counts. The e_ and j_ groups
 * each carry their own nullable date (e_datum, j_datum). The non-nullable pat_nr and auf_dat are
 * declared like in the sibling patient DTOs. Nothing in the class relates one group to another, so
 * any consistency between them depends on whoever fills the object.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class kickcovidDTO : DTOTabelleBasis
    {
         [DataMember]
	      public DateTime auf_dat {get; set;}

         /// <summary>
         /// The e_ members are mostly strings, so an answer that was not given is held as null.
         /// </summary>
         [DataMember]
	      public string e_angst {get; set;}

         [DataMember]
	      public string e_ausfer {get; set;}

         [DataMember]
	      public string e_ausfph {get; set;}

         [DataMember]
	      public string e_ausfps {get; set;}

         /// <summary>
         /// e_datum is DateTime?, so the e_ group can travel without a date, unlike the required
         /// auf_dat.
         /// </summary>
         [DataMember]
	      public DateTime? e_datum {get; set;}

         [DataMember]
	      public string e_gefahr {get; set;}

         /// <summary>
         /// e_sp_abp, e_sp_abs and e_spabs1 to e_spabs3 are bool? flags, each with null as a third
         /// state.
         /// </summary>
         [DataMember]
	      public bool? e_sp_abp {get; set;}

         [DataMember]
	      public bool? e_sp_abs {get; set;}

         [DataMember]
	      public string e_sp_alt {get; set;}

         [DataMember]
	      public string e_sp_anz {get; set;}

         [DataMember]
	      public string e_sp_aus {get; set;}

         [DataMember]
	      public bool? e_spabs1 {get; set;}

         [DataMember]
	      public bool? e_spabs2 {get; set;}

         [DataMember]
	      public bool? e_spabs3 {get; set;}

         [DataMember]
	      public string e_spabsg {get; set;}

         [DataMember]
	      public string e_spaltz {get; set;}

         [DataMember]
	      public string e_spange {get; set;}

         /// <summary>
         /// e_spausn is the only int? in the e_ group; a missing count stays null instead of 0.
         /// </summary>
         [DataMember]
	      public int? e_spausn {get; set;}

         [DataMember]
	      public string e_spzufr {get; set;}

         [DataMember]
	      public string e_st_ber {get; set;}

         [DataMember]
	      public string e_st_bet {get; set;}

         /// <summary>
         /// Several strings sit next to a bool? with an x ending: e_st_erk and e_st_erx, e_st_fin
         /// and e_st_fix, e_st_par and e_st_pax, and j_homesc and j_home_x. The class does not tie
         /// each pair together.
         /// </summary>
         [DataMember]
	      public bool? e_st_bfx {get; set;}

         [DataMember]
	      public bool? e_st_btx {get; set;}

         [DataMember]
	      public string e_st_erk {get; set;}

         [DataMember]
	      public bool? e_st_erx {get; set;}

         [DataMember]
	      public string e_st_fin {get; set;}

         [DataMember]
	      public bool? e_st_fix {get; set;}

         [DataMember]
	      public string e_st_par {get; set;}

         [DataMember]
	      public bool? e_st_pax {get; set;}

         [DataMember]
	      public string e_stress {get; set;}

         [DataMember]
	      public string e_wer {get; set;}

         [DataMember]
	      public string e_wer_sb {get; set;}

         /// <summary>
         /// e_who5_1 to e_who5_5 are five separate strings. Nothing here totals them or converts
         /// them to numbers.
         /// </summary>
         [DataMember]
	      public string e_who5_1 {get; set;}

         [DataMember]
	      public string e_who5_2 {get; set;}

         [DataMember]
	      public string e_who5_3 {get; set;}

         [DataMember]
	      public string e_who5_4 {get; set;}

         [DataMember]
	      public string e_who5_5 {get; set;}

         /// <summary>
         /// The ek_ group has seven string members and no date of its own.
         /// </summary>
         [DataMember]
	      public string ek_einsa {get; set;}

         [DataMember]
	      public string ek_st_er {get; set;}

         [DataMember]
	      public string ek_st_fa {get; set;}

         [DataMember]
	      public string ek_st_fr {get; set;}

         [DataMember]
	      public string ek_st_fz {get; set;}

         [DataMember]
	      public string ek_st_sc {get; set;}

         [DataMember]
	      public string ek_stres {get; set;}

         /// <summary>
         /// j_anzpru is int?, the only nullable number in the j_ group.
         /// </summary>
         [DataMember]
	      public int? j_anzpru {get; set;}

         [DataMember]
	      public string j_comput {get; set;}

         /// <summary>
         /// j_datum is the j_ group's own nullable date, independent of e_datum.
         /// </summary>
         [DataMember]
	      public DateTime? j_datum {get; set;}

         [DataMember]
	      public string j_einsam {get; set;}

         [DataMember]
	      public string j_gesand {get; set;}

         [DataMember]
	      public string j_gessel {get; set;}

         [DataMember]
	      public string j_handy {get; set;}

         [DataMember]
	      public bool? j_home_x {get; set;}

         [DataMember]
	      public string j_homesc {get; set;}

         [DataMember]
	      public string j_infiz {get; set;}

         [DataMember]
	      public string j_musik {get; set;}

         [DataMember]
	      public string j_schule {get; set;}

         [DataMember]
	      public string j_spiel {get; set;}

         [DataMember]
	      public string j_st_erk {get; set;}

         [DataMember]
	      public string j_st_fam {get; set;}

         [DataMember]
	      public string j_st_fre {get; set;}

         [DataMember]
	      public string j_st_frz {get; set;}

         [DataMember]
	      public string j_st_sch {get; set;}

         [DataMember]
	      public string j_stress {get; set;}

         [DataMember]
	      public string j_tv {get; set;}

         /// <summary>
         /// pat_nr is a plain int, so an unset instance serializes 0.
         /// </summary>
         [DataMember]
	      public int pat_nr {get; set;}

         [DataMember]
	      public string signatur {get; set;}

   }

}
