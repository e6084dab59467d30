/*
 * Carries one view row as a WCF data contract deriving from DTOViewBasis. The members datum and
 * hba1c_id cannot be null, while mittel and standard are nullable doubles.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Views.System
{
    using global::System.Runtime.Serialization;
    using global::System;
    using QuaroVio.Daten.Datenbank;
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

    [DataContract]
    public partial class uebersicht_sdshba1cDTO : DTOViewBasis
    {
        [DataMember]
        public string bestmeth { get; set; }

        [DataMember]
        public global::System.DateTime datum { get; set; }

        [DataMember]
        public int hba1c_id { get; set; }

        [DataMember]
        public string hersteller { get; set; }

        /// <summary>
        /// Lifted arithmetic applies: mittel + standard is null when either one is null.
        /// </summary>
        [DataMember]
        public Nullable<double> mittel { get; set; }

        [DataMember]
        public Nullable<double> standard { get; set; }

    }
}
