/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis, with foto_id as its only
 * non-nullable member.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_fotosDTO : DTOViewBasis
    {
        /// <summary>
        /// Nullable DateTime, so an absent date stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public Nullable<global::System.DateTime> auf_dat { get; set; }

        [DataMember]
        public string bemerkung { get; set; }

        [DataMember]
        public int foto_id { get; set; }

        [DataMember]
        public string foto_name { get; set; }

        [DataMember]
        public Nullable<int> pat_nr { get; set; }

    }
}
