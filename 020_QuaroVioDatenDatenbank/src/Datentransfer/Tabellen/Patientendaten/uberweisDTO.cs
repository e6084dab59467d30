/*
 * Carries one patient-data table row across a data-contract serialization boundary as flat
 * properties, on top of whatever DTOTabelleBasis supplies. Only members marked [DataMember] are
 * part of the contract. Each one is written under its own property name. Apart from auf_dat,
 * datenext and pat_nr, every field is a string, so those fields take no type checking here and
 * arrive as null when unset.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// [DataContract] makes serialization opt-in, so a property added later without [DataMember] is
    /// silently dropped from the transferred data. No Order is given anywhere, so
    /// DataContractSerializer writes base-class members first and then these alphabetically, which
    /// matches the declaration order here.
    /// </summary>
    [DataContract]
    public class uberweisDTO : DTOTabelleBasis
    {
        /// <summary>
        /// No Name is set on any [DataMember], so the property name is the element name. Renaming a
        /// property breaks exchange with any peer still expecting the old name.
        /// </summary>
        [DataMember]
        public string albueber { get; set; }
        /// <summary>
        /// auf_dat is a non-nullable DateTime, so an instance that never sets it carries
        /// DateTime.MinValue instead of a missing value. This differs from datenext below.
        /// </summary>
        [DataMember]
        public DateTime auf_dat { get; set; }
        [DataMember]
        public string augenarzt { get; set; }
        [DataMember]
        public string awechsel { get; set; }
        [DataMember]
        public string bz_mess { get; set; }
        [DataMember]
        public string bz_wert { get; set; }
        /// <summary>
        /// datenext is nullable, so an absent value stays null rather than turning into
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? datenext { get; set; }
        [DataMember]
        public string diab_symp { get; set; }
        [DataMember]
        public string diabstat { get; set; }
        [DataMember]
        public string diabstatv { get; set; }
        [DataMember]
        public string ernber { get; set; }
        [DataMember]
        public string fussein { get; set; }
        [DataMember]
        public string fussintv { get; set; }
        [DataMember]
        public string fussueber { get; set; }
        [DataMember]
        public string hausarzt { get; set; }
        [DataMember]
        public string hba1cziel { get; set; }
        [DataMember]
        public string intervall { get; set; }
        [DataMember]
        public string khdiabet { get; set; }
        [DataMember]
        public string khfolge { get; set; }
        [DataMember]
        public string m_behfuss { get; set; }
        [DataMember]
        public string m_behfussv { get; set; }
        [DataMember]
        public string oggt { get; set; }
        [DataMember]
        public string ophtal { get; set; }
        [DataMember]
        public string ophthalv { get; set; }
        /// <summary>
        /// pat_nr is a plain int. IsRequired defaults to false, so if the element is missing on
        /// deserialization the property keeps 0 and raises no error.
        /// </summary>
        [DataMember]
        public int pat_nr { get; set; }
        [DataMember]
        public string pulsueber { get; set; }
        [DataMember]
        public string rrziel { get; set; }
        [DataMember]
        public string schw_gepl { get; set; }
        [DataMember]
        public string schwerpkt { get; set; }
        [DataMember]
        public string sensueber { get; set; }
        [DataMember]
        public string signatur { get; set; }
        [DataMember]
        public string sonst_begl { get; set; }
        [DataMember]
        public string sppnein { get; set; }
        [DataMember]
        public string tabak { get; set; }
        [DataMember]
        public string training { get; set; }
        [DataMember]
        public string ueberakut { get; set; }
        [DataMember]
        public string ueberfuss { get; set; }
        [DataMember]
        public string uebernein { get; set; }
        [DataMember]
        public string ueberpaed { get; set; }
        [DataMember]
        public string ueberreha { get; set; }
        [DataMember]
        public string ueberschwa { get; set; }
        [DataMember]
        public string uebersonst { get; set; }
        [DataMember]
        public string ueberspp { get; set; }
        [DataMember]
        public string vertreter { get; set; }
        [DataMember]
        public string zielhba1c { get; set; }
    }
}
