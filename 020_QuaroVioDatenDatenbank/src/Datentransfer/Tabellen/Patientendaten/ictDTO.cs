/*
 * Holds a set of patient-related values as a data contract, with no behaviour of its own:
 * DataContractSerializer writes and reads each property marked [DataMember]. Apart from pat_nr and
 * auf_dat, most members fall into seven groups (dbe, ebe, gkh, kfa, verz, typa, typk) that each
 * repeat the same fourteen suffixes from abb to zm3e. A few more _b/_e pairs stand on their own.
 * For members without an explicit Order, the serializer orders them by name, and the declarations
 * here already follow that order.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// With [DataContract] the serializer is opt-in, so a property added without [DataMember] is
    /// silently left out. Each member's contract name defaults to its property name, so renaming a
    /// property changes the serialized name and old payloads no longer fill it.
    /// </summary>
    [DataContract]
    public class ictDTO : DTOTabelleBasis
    {
         /// <summary>
         /// auf_dat is a non-nullable DateTime. An instance where it was never set still serializes
         /// DateTime.MinValue, which a reader cannot tell apart from a value that was assigned on
         /// purpose.
         /// </summary>
         [DataMember]
	      public DateTime auf_dat {get; set;}

         /// <summary>
         /// bolr_b and bolr_e are the only int? pair in the class. Like gkal, praep and smrtpn
         /// below, the two halves are independent members, and nothing in the class checks one
         /// against the other.
         /// </summary>
         [DataMember]
	      public int? bolr_b {get; set;}

         [DataMember]
	      public int? bolr_e {get; set;}

         /// <summary>
         /// dbe_abb opens the first of five double? groups. Each of these groups (dbe, ebe, gkh,
         /// kfa, verz) has all fourteen suffixes. A null entry is written as nil, so an absent
         /// value and 0.0 stay distinct after a round trip.
         /// </summary>
         [DataMember]
	      public double? dbe_abb {get; set;}

         [DataMember]
	      public double? dbe_abe {get; set;}

         [DataMember]
	      public double? dbe_frb {get; set;}

         [DataMember]
	      public double? dbe_fre {get; set;}

         [DataMember]
	      public double? dbe_mib {get; set;}

         [DataMember]
	      public double? dbe_mie {get; set;}

         [DataMember]
	      public double? dbe_spb {get; set;}

         [DataMember]
	      public double? dbe_spe {get; set;}

         [DataMember]
	      public double? dbe_zm1b {get; set;}

         [DataMember]
	      public double? dbe_zm1e {get; set;}

         [DataMember]
	      public double? dbe_zm2b {get; set;}

         [DataMember]
	      public double? dbe_zm2e {get; set;}

         [DataMember]
	      public double? dbe_zm3b {get; set;}

         [DataMember]
	      public double? dbe_zm3e {get; set;}

         [DataMember]
	      public double? ebe_abb {get; set;}

         [DataMember]
	      public double? ebe_abe {get; set;}

         [DataMember]
	      public double? ebe_frb {get; set;}

         [DataMember]
	      public double? ebe_fre {get; set;}

         [DataMember]
	      public double? ebe_mib {get; set;}

         [DataMember]
	      public double? ebe_mie {get; set;}

         [DataMember]
	      public double? ebe_spb {get; set;}

         [DataMember]
	      public double? ebe_spe {get; set;}

         [DataMember]
	      public double? ebe_zm1b {get; set;}

         [DataMember]
	      public double? ebe_zm1e {get; set;}

         [DataMember]
	      public double? ebe_zm2b {get; set;}

         [DataMember]
	      public double? ebe_zm2e {get; set;}

         [DataMember]
	      public double? ebe_zm3b {get; set;}

         [DataMember]
	      public double? ebe_zm3e {get; set;}

         /// <summary>
         /// gkal_b and gkal_e are a double? pair that sits outside the fourteen-suffix groups.
         /// </summary>
         [DataMember]
	      public double? gkal_b {get; set;}

         [DataMember]
	      public double? gkal_e {get; set;}

         [DataMember]
	      public double? gkh_abb {get; set;}

         [DataMember]
	      public double? gkh_abe {get; set;}

         [DataMember]
	      public double? gkh_frb {get; set;}

         [DataMember]
	      public double? gkh_fre {get; set;}

         [DataMember]
	      public double? gkh_mib {get; set;}

         [DataMember]
	      public double? gkh_mie {get; set;}

         [DataMember]
	      public double? gkh_spb {get; set;}

         [DataMember]
	      public double? gkh_spe {get; set;}

         [DataMember]
	      public double? gkh_zm1b {get; set;}

         [DataMember]
	      public double? gkh_zm1e {get; set;}

         [DataMember]
	      public double? gkh_zm2b {get; set;}

         [DataMember]
	      public double? gkh_zm2e {get; set;}

         [DataMember]
	      public double? gkh_zm3b {get; set;}

         [DataMember]
	      public double? gkh_zm3e {get; set;}

         /// <summary>
         /// ins_abw is the one double? member with no matching counterpart among the other fields.
         /// </summary>
         [DataMember]
	      public double? ins_abw {get; set;}

         [DataMember]
	      public double? kfa_abb {get; set;}

         [DataMember]
	      public double? kfa_abe {get; set;}

         [DataMember]
	      public double? kfa_frb {get; set;}

         [DataMember]
	      public double? kfa_fre {get; set;}

         [DataMember]
	      public double? kfa_mib {get; set;}

         [DataMember]
	      public double? kfa_mie {get; set;}

         [DataMember]
	      public double? kfa_spb {get; set;}

         [DataMember]
	      public double? kfa_spe {get; set;}

         [DataMember]
	      public double? kfa_zm1b {get; set;}

         [DataMember]
	      public double? kfa_zm1e {get; set;}

         [DataMember]
	      public double? kfa_zm2b {get; set;}

         [DataMember]
	      public double? kfa_zm2e {get; set;}

         [DataMember]
	      public double? kfa_zm3b {get; set;}

         [DataMember]
	      public double? kfa_zm3e {get; set;}

         /// <summary>
         /// pat_nr is a plain int like auf_dat. Left unset, it serializes as 0, and nothing in the
         /// type separates that from a real 0.
         /// </summary>
         [DataMember]
	      public int pat_nr {get; set;}

         /// <summary>
         /// praep_b and praep_e are strings, so either one may be null.
         /// </summary>
         [DataMember]
	      public string praep_b {get; set;}

         [DataMember]
	      public string praep_e {get; set;}

         /// <summary>
         /// rechnegkh is bool? and so has three states: true, false and null. Code that turns it
         /// into a plain bool has to choose what null becomes.
         /// </summary>
         [DataMember]
	      public bool? rechnegkh {get; set;}

         [DataMember]
	      public string signatur {get; set;}

         /// <summary>
         /// smrtpn_b and smrtpn_e are a bool? pair, and null is again a third state beside true and
         /// false.
         /// </summary>
         [DataMember]
	      public bool? smrtpn_b {get; set;}

         [DataMember]
	      public bool? smrtpn_e {get; set;}

         /// <summary>
         /// typa and typk reuse the fourteen suffixes of the double? groups, but hold strings.
         /// Counting all seven groups, each suffix such as abb has seven parallel members.
         /// </summary>
         [DataMember]
	      public string typa_abb {get; set;}

         [DataMember]
	      public string typa_abe {get; set;}

         [DataMember]
	      public string typa_frb {get; set;}

         [DataMember]
	      public string typa_fre {get; set;}

         [DataMember]
	      public string typa_mib {get; set;}

         [DataMember]
	      public string typa_mie {get; set;}

         [DataMember]
	      public string typa_spb {get; set;}

         [DataMember]
	      public string typa_spe {get; set;}

         [DataMember]
	      public string typa_zm1b {get; set;}

         [DataMember]
	      public string typa_zm1e {get; set;}

         [DataMember]
	      public string typa_zm2b {get; set;}

         [DataMember]
	      public string typa_zm2e {get; set;}

         [DataMember]
	      public string typa_zm3b {get; set;}

         [DataMember]
	      public string typa_zm3e {get; set;}

         [DataMember]
	      public string typk_abb {get; set;}

         [DataMember]
	      public string typk_abe {get; set;}

         [DataMember]
	      public string typk_frb {get; set;}

         [DataMember]
	      public string typk_fre {get; set;}

         [DataMember]
	      public string typk_mib {get; set;}

         [DataMember]
	      public string typk_mie {get; set;}

         [DataMember]
	      public string typk_spb {get; set;}

         [DataMember]
	      public string typk_spe {get; set;}

         [DataMember]
	      public string typk_zm1b {get; set;}

         [DataMember]
	      public string typk_zm1e {get; set;}

         [DataMember]
	      public string typk_zm2b {get; set;}

         [DataMember]
	      public string typk_zm2e {get; set;}

         [DataMember]
	      public string typk_zm3b {get; set;}

         [DataMember]
	      public string typk_zm3e {get; set;}

         /// <summary>
         /// verz is the last of the five double? groups, with the same fourteen suffixes as dbe,
         /// ebe, gkh and kfa.
         /// </summary>
         [DataMember]
	      public double? verz_abb {get; set;}

         [DataMember]
	      public double? verz_abe {get; set;}

         [DataMember]
	      public double? verz_frb {get; set;}

         [DataMember]
	      public double? verz_fre {get; set;}

         [DataMember]
	      public double? verz_mib {get; set;}

         [DataMember]
	      public double? verz_mie {get; set;}

         [DataMember]
	      public double? verz_spb {get; set;}

         [DataMember]
	      public double? verz_spe {get; set;}

         [DataMember]
	      public double? verz_zm1b {get; set;}

         [DataMember]
	      public double? verz_zm1e {get; set;}

         [DataMember]
	      public double? verz_zm2b {get; set;}

         [DataMember]
	      public double? verz_zm2e {get; set;}

         [DataMember]
	      public double? verz_zm3b {get; set;}

         [DataMember]
	      public double? verz_zm3e {get; set;}

   }

}
