/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis, with the strings
 * benutzer and pwhash, a nullable bool and a non-nullable int id.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class anmeldung_loginDTO : DTOViewBasis
    {
        [DataMember]
        public string benutzer { get; set; }

        [DataMember]
        public Nullable<bool> gesperrt { get; set; }

        [DataMember]
        public int id { get; set; }

        [DataMember]
        public string pwhash { get; set; }

    }
}
