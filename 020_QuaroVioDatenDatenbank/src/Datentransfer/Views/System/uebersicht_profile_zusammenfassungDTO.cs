/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: a string bezeich and an
 * int id_profil that cannot be null.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_profile_zusammenfassungDTO : DTOViewBasis
    {
        [DataMember]
        public string bezeich { get; set; }

        [DataMember]
        public int id_profil { get; set; }

    }
}
