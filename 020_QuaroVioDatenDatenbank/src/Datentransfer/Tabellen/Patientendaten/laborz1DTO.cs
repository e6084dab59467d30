using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Die Tabelle "laborz1". 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class laborz1DTO : DTOTabelleBasis
    {    
        /// <summary>
        /// Spalte "ak_endom" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ak_endom { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ak_igages" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ak_igages { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ak_tgaigg" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string ak_tgaigg { get; set; } = default;    
    
        /// <summary>
        /// Spalte "amylase" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? amylase { get; set; } = default;    
    
        /// <summary>
        /// Spalte "apob" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? apob { get; set; } = default;    
    
        /// <summary>
        /// Spalte "auf_dat" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.DateTime auf_dat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ck" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ck { get; set; } = default;    
    
        /// <summary>
        /// Spalte "crp" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? crp { get; set; } = default;    
    
        /// <summary>
        /// Spalte "cys_c" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? cys_c { get; set; } = default;    
    
        /// <summary>
        /// Spalte "eisen" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? eisen { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ery" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ery { get; set; } = default;    
    
        /// <summary>
        /// Spalte "exthbmw" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? exthbmw { get; set; } = default;    
    
        /// <summary>
        /// Spalte "exthbsd" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? exthbsd { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ferritin" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ferritin { get; set; } = default;    
    
        /// <summary>
        /// Spalte "harnsaeure" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? harnsaeure { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hb" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? hb { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hcy" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? hcy { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hk" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? hk { get; set; } = default;    
    
        /// <summary>
        /// Spalte "leuko" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? leuko { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lipase" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? lipase { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lpa" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? lpa { get; set; } = default;    
    
        /// <summary>
        /// Spalte "pat_nr" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int pat_nr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "signatur" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string signatur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "transferrn" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? transferrn { get; set; } = default;    
    
        /// <summary>
        /// Spalte "vit_b12" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? vit_b12 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "vit_d" der Tabelle "laborz1".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? vit_d { get; set; } = default;    
    
    }
}
