/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; pz_id is the only member
 * that cannot be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_pat_zahlenDTO : DTOViewBasis
    {
        /// <summary>
        /// Lifted addition applies: anz_t1 + anz_t2 + anz_t3 is null if any one of the three is
        /// null.
        /// </summary>
        [DataMember]
        public Nullable<int> anz_t1 { get; set; }

        [DataMember]
        public Nullable<int> anz_t2 { get; set; }

        [DataMember]
        public Nullable<int> anz_t3 { get; set; }

        [DataMember]
        public Nullable<int> jahr { get; set; }

        [DataMember]
        public int pz_id { get; set; }

    }
}
