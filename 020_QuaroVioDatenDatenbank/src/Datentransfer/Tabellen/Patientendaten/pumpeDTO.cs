/*
 * Carries one patient row as a DataContract DTO derived from DTOTabelleBasis. Every property is a
 * plain auto-property marked DataMember, so the class holds no logic, validation or shared state,
 * and DataContractSerializer writes each member under its own name. Only auf_dat and pat_nr are
 * non-nullable value types. All the rest are Nullable<T> or string, so a missing value travels as
 * nil rather than as zero.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;


namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    /// <summary>
    /// With DataContract on the class, DataContractSerializer transfers only members that carry
    /// DataMember, so a property added here without that attribute is silently left off the wire.
    /// </summary>
    [DataContract]
    public class pumpeDTO : DTOTabelleBasis
    {
        /// <summary>
        /// This is non-nullable, so it is never nil on the wire. An instance built without setting
        /// it sends DateTime.MinValue, and a missing element leaves that same default on the
        /// receiving side.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// No member sets an Order value, so DataContractSerializer emits them in alphabetical name
        /// order. They are declared in that same order, which lets the source be read as the
        /// element sequence.
        /// </summary>
        [DataMember]
        public Nullable<int> basal_and { get; set; }

        [DataMember]
        public Nullable<double> basal_b { get; set; }

        [DataMember]
        public Nullable<double> basal_e { get; set; }

        [DataMember]
        public Nullable<int> boli_tag { get; set; }

        [DataMember]
        public Nullable<int> bolr_b { get; set; }

        [DataMember]
        public Nullable<int> bolr_e { get; set; }

        /// <summary>
        /// The dbe_, ebe_, gkh_ and kfa_ groups each hold fourteen doubles, in seven pairs ending
        /// in b and e over the stems ab, fr, mi, sp, zm1, zm2 and zm3. Renaming any member changes
        /// its element name and breaks exchange with peers that still use the old name.
        /// </summary>
        [DataMember]
        public Nullable<double> dbe_abb { get; set; }

        [DataMember]
        public Nullable<double> dbe_abe { get; set; }

        [DataMember]
        public Nullable<double> dbe_frb { get; set; }

        [DataMember]
        public Nullable<double> dbe_fre { get; set; }

        [DataMember]
        public Nullable<double> dbe_mib { get; set; }

        [DataMember]
        public Nullable<double> dbe_mie { get; set; }

        [DataMember]
        public Nullable<double> dbe_spb { get; set; }

        [DataMember]
        public Nullable<double> dbe_spe { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm1b { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm1e { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm2b { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm2e { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm3b { get; set; }

        [DataMember]
        public Nullable<double> dbe_zm3e { get; set; }

        [DataMember]
        public Nullable<double> dosausl { get; set; }

        [DataMember]
        public Nullable<double> ebe_abb { get; set; }

        [DataMember]
        public Nullable<double> ebe_abe { get; set; }

        [DataMember]
        public Nullable<double> ebe_frb { get; set; }

        [DataMember]
        public Nullable<double> ebe_fre { get; set; }

        [DataMember]
        public Nullable<double> ebe_mib { get; set; }

        [DataMember]
        public Nullable<double> ebe_mie { get; set; }

        [DataMember]
        public Nullable<double> ebe_spb { get; set; }

        [DataMember]
        public Nullable<double> ebe_spe { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm1b { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm1e { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm2b { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm2e { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm3b { get; set; }

        [DataMember]
        public Nullable<double> ebe_zm3e { get; set; }

        [DataMember]
        public Nullable<double> gkal_b { get; set; }

        [DataMember]
        public Nullable<double> gkal_e { get; set; }

        [DataMember]
        public Nullable<double> gkh_abb { get; set; }

        [DataMember]
        public Nullable<double> gkh_abe { get; set; }

        [DataMember]
        public Nullable<double> gkh_frb { get; set; }

        [DataMember]
        public Nullable<double> gkh_fre { get; set; }

        [DataMember]
        public Nullable<double> gkh_mib { get; set; }

        [DataMember]
        public Nullable<double> gkh_mie { get; set; }

        [DataMember]
        public Nullable<double> gkh_spb { get; set; }

        [DataMember]
        public Nullable<double> gkh_spe { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm1b { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm1e { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm2b { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm2e { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm3b { get; set; }

        [DataMember]
        public Nullable<double> gkh_zm3e { get; set; }

        /// <summary>
        /// gkhausl sorts after gkh_zm3e because in ordinal order the underscore comes before
        /// lowercase letters, so it is declared after the whole gkh_ group.
        /// </summary>
        [DataMember]
        public Nullable<double> gkhausl { get; set; }

        /// <summary>
        /// hybr_ is a set of three nullable ints: hybr_b, hybr_cl and hybr_e. The lgs, plgs and sup
        /// sets further down follow a similar shape, with an unsuffixed member beside a b and e
        /// pair.
        /// </summary>
        [DataMember]
        public Nullable<int> hybr_b { get; set; }

        [DataMember]
        public Nullable<int> hybr_cl { get; set; }

        [DataMember]
        public Nullable<int> hybr_e { get; set; }

        [DataMember]
        public Nullable<double> ins_abw { get; set; }

        [DataMember]
        public Nullable<int> katverschl { get; set; }

        [DataMember]
        public Nullable<double> kfa_abb { get; set; }

        [DataMember]
        public Nullable<double> kfa_abe { get; set; }

        [DataMember]
        public Nullable<double> kfa_frb { get; set; }

        [DataMember]
        public Nullable<double> kfa_fre { get; set; }

        [DataMember]
        public Nullable<double> kfa_mib { get; set; }

        [DataMember]
        public Nullable<double> kfa_mie { get; set; }

        [DataMember]
        public Nullable<double> kfa_spb { get; set; }

        [DataMember]
        public Nullable<double> kfa_spe { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm1b { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm1e { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm2b { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm2e { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm3b { get; set; }

        [DataMember]
        public Nullable<double> kfa_zm3e { get; set; }

        [DataMember]
        public Nullable<int> lgs { get; set; }

        [DataMember]
        public Nullable<int> lgs_b { get; set; }

        [DataMember]
        public Nullable<int> lgs_e { get; set; }

        [DataMember]
        public Nullable<int> oaps { get; set; }

        [DataMember]
        public Nullable<int> osaid_b { get; set; }

        [DataMember]
        public Nullable<int> osaid_e { get; set; }

        /// <summary>
        /// This is a non-nullable int, so an unset instance sends 0 rather than nil, and a receiver
        /// cannot tell a missing value from an explicit 0.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }

        [DataMember]
        public Nullable<int> plgs { get; set; }

        [DataMember]
        public Nullable<int> plgs_b { get; set; }

        [DataMember]
        public Nullable<int> plgs_e { get; set; }

        /// <summary>
        /// Strings need no Nullable wrapper. Null is sent as nil and an empty string as an empty
        /// element, so the two stay distinct after a round trip.
        /// </summary>
        [DataMember]
        public string praep_b { get; set; }

        [DataMember]
        public string praep_e { get; set; }

        /// <summary>
        /// This is a three-state flag: true, false or null, with null kept apart from false on the
        /// wire.
        /// </summary>
        [DataMember]
        public Nullable<bool> rechnegkh { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public Nullable<int> sup { get; set; }

        [DataMember]
        public Nullable<int> sup_b { get; set; }

        [DataMember]
        public Nullable<int> sup_e { get; set; }

        /// <summary>
        /// Changing a member's type, for example from Nullable&lt;int&gt; to
        /// Nullable&lt;double&gt;, changes the contract. An old peer reading a value such as 1.5
        /// into an int member then fails to deserialize it.
        /// </summary>
        [DataMember]
        public Nullable<int> theraziel1 { get; set; }

        [DataMember]
        public Nullable<int> theraziel2 { get; set; }

        [DataMember]
        public string typa_bis { get; set; }

        [DataMember]
        public string typa_em { get; set; }


    }
}
