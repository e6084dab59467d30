/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis: an int id, 0 when
 * absent, and a string name.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_profile_grafikDTO : DTOViewBasis
    {
        [DataMember]
        public int id { get; set; }

        [DataMember]
        public string name { get; set; }

    }
}
