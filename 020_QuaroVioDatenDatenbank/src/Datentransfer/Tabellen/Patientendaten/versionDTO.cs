/*
 * Serializable data contract holding three values: a nullable auf_dat plus the strings signatur
 * and version1, each written under its property name.
 */
using System;
using System.Runtime.Serialization;
using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;



namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    [DataContract]
    public class versionDTO : DTOTabelleBasis
    {
        [DataMember]
        public DateTime? auf_dat { get; set; }

        [DataMember]
        public string signatur { get; set; }

        [DataMember]
        public string version1 { get; set; }


    }
}
