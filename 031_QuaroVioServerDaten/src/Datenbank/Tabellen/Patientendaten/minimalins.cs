/*
 * Maps one row of the minimalins table with the same auf_dat and pat_nr composite key used in
 * medikat. It is followed by nullable numeric, boolean and short-string columns that mostly come
 * in pairs, one named with a b_ prefix or _b suffix and one with e_ or _e. The class only carries
 * data. primaerschluessel again returns pat_nr alone, so all of a patient's rows share that value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
    {
    [Table("dpv_patientendaten.minimalins")]
    public class minimalins : DatenbankPatientendatenBasis
        {
        /// <summary>
        /// Gibt die Patientennummer zurück. Wir benötigen das, da der Primärschlüssel aus mehreren Spalten besteht, was für eine generische Datenbankbasisklasse
        /// Probleme bereiten würde.
        /// </summary>
        public override int primaerschluessel { get => pat_nr; }

        [Key]
        [Column(Order = 0, TypeName = "date")]
        public DateTime auf_dat { get; set; }

        /// <summary>
        /// b_anz_inj is a string of up to two characters, not a number, unlike the b_ges_ values
        /// that follow. Its twin e_anz_inj has the same limit, so both must be written as text.
        /// </summary>
        [StringLength(2)]
        public string b_anz_inj { get; set; }
        
        public double? b_ges_alt { get; set; }
    
        public double? b_ges_be { get; set; }
    
        public int? b_ges_kal { get; set; }
    
        public double? b_ges_verz { get; set; }
        
        /// <summary>
        /// The b_praep and e_praep text columns allow up to 254 characters, the widest strings in
        /// this class. The b_typ_ and e_typ_ columns allow five.
        /// </summary>
        [StringLength(254)]
        public string b_praep { get; set; }
        
        public bool? b_pumpe { get; set; }
        
        [StringLength(5)]
        public string b_typ_alt { get; set; }
        
        [StringLength(5)]
        public string b_typ_verz { get; set; }

        public int? bolr_b { get; set; }
    
        public int? bolr_e { get; set; }
        
        public double? dosausl { get; set; }
    
        [StringLength(2)]
        public string e_anz_inj { get; set; }
        
        public double? e_ges_alt { get; set; }
        
        public double? e_ges_be { get; set; }
    
        public int? e_ges_kal { get; set; }
        
        public double? e_ges_verz { get; set; }
        
        [StringLength(254)]
        public string e_praep { get; set; }
        
        public bool? e_pumpe { get; set; }
        
        [StringLength(5)]
        public string e_typ_alt { get; set; }
        
        [StringLength(5)]
        public string e_typ_verz { get; set; }
        
        /// <summary>
        /// gkhausl, dosausl and ins_abw are single double? values with no b/e twin. The lgs, plgs
        /// and sup groups each have an unsuffixed int? plus _b and _e variants.
        /// </summary>
        public double? gkhausl { get; set; }
        
        public int? hybr_b { get; set; }
        
        public int? hybr_cl { get; set; }
    
        public int? hybr_e { get; set; }
        
        public double? ins_abw { get; set; }
    
        public int? lgs { get; set; }
    
        public int? lgs_b { get; set; }
    
        public int? lgs_e { get; set; }
    
        public int? oaps { get; set; }
    
        public int? osaid_b { get; set; }
    
        public int? osaid_e { get; set; }

        /// <summary>
        /// pat_nr is declared after most value columns, but Order = 1 still makes it the second key
        /// column after auf_dat.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }
    
        public int? plgs { get; set; }
  
        public int? plgs_b { get; set; }
  
        public int? plgs_e { get; set; }
   
        [StringLength(5)]
        public string signatur { get; set; }
      
        public int? sup { get; set; }
       
        public int? sup_b { get; set; }
    
        public int? sup_e { get; set; }

        /// <summary>
        /// This navigates to verlauf, as in the other patient-data entities. As a virtual property
        /// it can be lazily loaded where that is enabled.
        /// </summary>
        public virtual verlauf verlauf { get; set; }
        }
    }
