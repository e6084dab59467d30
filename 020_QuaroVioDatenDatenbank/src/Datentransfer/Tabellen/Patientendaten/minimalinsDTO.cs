using QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer;

namespace QuaroVio.Daten.Datenbank.Datentransfer.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Die Tabelle "minimalins". 
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class minimalinsDTO : DTOTabelleBasis
    {    
        /// <summary>
        /// Spalte "auf_dat" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public System.DateTime auf_dat { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_anz_inj" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string b_anz_inj { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_alt" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_ges_alt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_be" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_ges_be { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_kal" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? b_ges_kal { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_ges_verz" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? b_ges_verz { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_praep" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string b_praep { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_pumpe" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? b_pumpe { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_typ_alt" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string b_typ_alt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "b_typ_verz" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string b_typ_verz { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bolr_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bolr_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "bolr_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? bolr_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "dosausl" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? dosausl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_anz_inj" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string e_anz_inj { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_alt" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_ges_alt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_be" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_ges_be { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_kal" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? e_ges_kal { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_ges_verz" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? e_ges_verz { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_praep" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string e_praep { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_pumpe" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool? e_pumpe { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_typ_alt" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string e_typ_alt { get; set; } = default;    
    
        /// <summary>
        /// Spalte "e_typ_verz" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string e_typ_verz { get; set; } = default;    
    
        /// <summary>
        /// Spalte "gkhausl" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? gkhausl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hybr_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? hybr_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hybr_cl" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? hybr_cl { get; set; } = default;    
    
        /// <summary>
        /// Spalte "hybr_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? hybr_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "ins_abw" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? ins_abw { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lgs" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? lgs { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lgs_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? lgs_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "lgs_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? lgs_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "oaps" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? oaps { get; set; } = default;    
    
        /// <summary>
        /// Spalte "osaid_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? osaid_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "osaid_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? osaid_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "pat_nr" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int pat_nr { get; set; } = default;    
    
        /// <summary>
        /// Spalte "plgs" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? plgs { get; set; } = default;    
    
        /// <summary>
        /// Spalte "plgs_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? plgs_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "plgs_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? plgs_e { get; set; } = default;    
    
        /// <summary>
        /// Spalte "signatur" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string signatur { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sup" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? sup { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sup_b" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? sup_b { get; set; } = default;    
    
        /// <summary>
        /// Spalte "sup_e" der Tabelle "minimalins".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? sup_e { get; set; } = default;    
    
    }
}
