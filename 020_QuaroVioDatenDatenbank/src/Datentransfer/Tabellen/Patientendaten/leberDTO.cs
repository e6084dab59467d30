using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Die Tabelle "leber". 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class leberDTO : DTOTabelleBasis
    {    
        /// <summary>
        /// Spalte "atem_max" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? atem_max { get; set; } = default;    
    
        /// <summary>
        /// Spalte "atem_min" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? atem_min { get; set; } = default;    
    
        /// <summary>
        /// Spalte "auf_dat" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.DateTime auf_dat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "axilla" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? axilla { get; set; } = default;    
    
        /// <summary>
        /// Spalte "exsp_max" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? exsp_max { get; set; } = default;    
    
        /// <summary>
        /// Spalte "exsp_min" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? exsp_min { get; set; } = default;    
    
        /// <summary>
        /// Spalte "genitaet" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string genitaet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "gros" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? gros { get; set; } = default;    
    
        /// <summary>
        /// Spalte "insp_max" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? insp_max { get; set; } = default;    
    
        /// <summary>
        /// Spalte "insp_min" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? insp_min { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lwinkel" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string lwinkel { get; set; } = default;    
    
        /// <summary>
        /// Spalte "medio_cla" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? medio_cla { get; set; } = default;    
    
        /// <summary>
        /// Spalte "pat_nr" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int pat_nr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "signatur" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string signatur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sternal" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? sternal { get; set; } = default;    
    
        /// <summary>
        /// Spalte "venen" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string venen { get; set; } = default;    
    
        /// <summary>
        /// Spalte "verteilung" der Tabelle "leber".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string verteilung { get; set; } = default;    
    
    }
}
