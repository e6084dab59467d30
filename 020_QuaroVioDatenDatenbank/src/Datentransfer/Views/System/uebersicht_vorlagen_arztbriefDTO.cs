/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; vrl_id is the only
 * member that cannot be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_vorlagen_arztbriefDTO : DTOViewBasis
    {
        /// <summary>
        /// Nullable int; sorting with OrderBy(x =&gt; x.reihfolg) places null values before any
        /// number.
        /// </summary>
        [DataMember]
        public Nullable<int> reihfolg { get; set; }

        [DataMember]
        public Nullable<bool> vorlage_vorhanden { get; set; }

        [DataMember]
        public int vrl_id { get; set; }

        [DataMember]
        public string vrlbesch { get; set; }

        [DataMember]
        public string vrlname { get; set; }

        [DataMember]
        public string vrlpfad { get; set; }

    }
}
