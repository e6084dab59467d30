/*
 * Serializable record of four values, an integer id and three strings; unlike the other records
 * here, it has no patient number or date.
 */
namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;
    using global::System.Runtime.Serialization;

    [DataContract]
    public class transfer_empfaengerDTO : DTOTabelleBasis
    {
        /// <summary>
        /// Non-nullable, so an unset id is sent as 0.
        /// </summary>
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
