/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis; datum is nullable, while
 * def_id is 0 when absent from a message.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_einheitenDTO : DTOViewBasis
    {
        [DataMember]
        public Nullable<global::System.DateTime> datum { get; set; }

        [DataMember]
        public int def_id { get; set; }

    }
}
