using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Die Tabelle "mischins". 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class mischinsDTO : DTOTabelleBasis
    {    
        /// <summary>
        /// Spalte "auf_dat" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.DateTime auf_dat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be07" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be07 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be09" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be09 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be10" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be10 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be12" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be12 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be15" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be15 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be18" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be18 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_be20" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_be20 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_be" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_ges_be { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_kal" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? b_ges_kal { get; set; } = default;    
    
        /// <summary>
        /// Spalte "biabends" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? biabends { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bimittags" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? bimittags { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bimorgens" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? bimorgens { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bispaet" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? bispaet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bkorrfakt" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bkorrfakt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bmabends" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bmabends { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bmmittags" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bmmittags { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bmmorgens" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bmmorgens { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bmspaet" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bmspaet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be07" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be07 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be09" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be09 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be10" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be10 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be12" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be12 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be15" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be15 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be18" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be18 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_be20" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_be20 { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_be" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_ges_be { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_kal" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? e_ges_kal { get; set; } = default;    
    
        /// <summary>
        /// Spalte "eiabends" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? eiabends { get; set; } = default;    
    
        /// <summary>
        /// Spalte "eimittags" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? eimittags { get; set; } = default;    
    
        /// <summary>
        /// Spalte "eimorgens" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? eimorgens { get; set; } = default;    
    
        /// <summary>
        /// Spalte "eispaet" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? eispaet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ekorrfakt" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? ekorrfakt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "emabends" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? emabends { get; set; } = default;    
    
        /// <summary>
        /// Spalte "emmittags" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? emmittags { get; set; } = default;    
    
        /// <summary>
        /// Spalte "emmorgens" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? emmorgens { get; set; } = default;    
    
        /// <summary>
        /// Spalte "emspaet" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? emspaet { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_abw" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ins_abw { get; set; } = default;    
    
        /// <summary>
        /// Spalte "pat_nr" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int pat_nr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "signatur" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string signatur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "smrtpn_b" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? smrtpn_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "smrtpn_e" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? smrtpn_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_a_b" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? wi_a_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_a_e" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? wi_a_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_d_b" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? wi_d_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_d_e" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? wi_d_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_dt_b" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? wi_dt_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "wi_dt_e" der Tabelle "mischins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? wi_dt_e { get; set; } = default;    
    
    }
}
