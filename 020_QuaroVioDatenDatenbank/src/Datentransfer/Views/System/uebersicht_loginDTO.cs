/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; it has the members of
 * anmeldung_loginDTO plus eingeschra and nutzerrech.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_loginDTO : DTOViewBasis
    {
        [DataMember]
        public string benutzer { get; set; }

        /// <summary>
        /// Nullable bool: test it with == true, since null is neither true nor false.
        /// </summary>
        [DataMember]
        public Nullable<bool> eingeschra { get; set; }

        [DataMember]
        public Nullable<bool> gesperrt { get; set; }

        [DataMember]
        public int id { get; set; }

        [DataMember]
        public Nullable<bool> nutzerrech { get; set; }

        [DataMember]
        public string pwhash { get; set; }

    }
}
