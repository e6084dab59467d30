/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: a non-nullable int eid
 * and three strings, each serialized under its own property name.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.Patientendaten
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_transfer_empfaengerDTO : DTOViewBasis
    {
        [DataMember]
        public int eid { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string ename { get; set; }

        [DataMember]
        public string esignat { get; set; }

    }
}
