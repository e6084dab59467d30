/*
 * Maps one row of the mischins table with the auf_dat and pat_nr composite key. Almost every value
 * column exists twice: once starting with b (b_, bi, bm, bkorrfakt) and once with e (e_, ei, em,
 * ekorrfakt). The smrtpn_ and wi_ columns pair up by _b and _e suffixes instead, so a change to
 * one side normally needs the matching change on the other. All value columns are nullable, so
 * each can be left unset independently.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
    {
    [Table("dpv_patientendaten.mischins")]
    public class mischins : DatenbankPatientendatenBasis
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
        /// Seven b_be columns end in the two-digit suffixes 07, 09, 10, 12, 15, 18 and 20. The e_be
        /// block below uses the same seven suffixes. b_ges_be is a separate stored column and is
        /// not computed from them in this class.
        /// </summary>
        public double? b_be07 { get; set; }        
        public double? b_be09 { get; set; }
        public double? b_be10 { get; set; }
        public double? b_be12 { get; set; }
        public double? b_be15 { get; set; }
        public double? b_be18 { get; set; }
        public double? b_be20 { get; set; }
        
        public double? b_ges_be { get; set; }
     
        public int? b_ges_kal { get; set; }
      
        public double? biabends { get; set; }
        
        public double? bimittags { get; set; }
       
        public double? bimorgens { get; set; }
       
        public double? bispaet { get; set; }
       
        /// <summary>
        /// bkorrfakt and the bm columns are int? while the matching bi columns are double?, so a
        /// value like 1.5 fits bimorgens but not bmmorgens.
        /// </summary>
        public int? bkorrfakt { get; set; }
      
        public int? bmabends { get; set; }
      
        public int? bmmittags { get; set; }
      
        public int? bmmorgens { get; set; }
 
        public int? bmspaet { get; set; }

        /// <summary>
        /// This is the e_be block mirroring b_be07 to b_be20 one for one, with the same double?
        /// type.
        /// </summary>
        public double? e_be07 { get; set; }
        public double? e_be09 { get; set; }
        public double? e_be10 { get; set; }
        public double? e_be12 { get; set; }
        public double? e_be15 { get; set; }
        public double? e_be18 { get; set; }
        public double? e_be20 { get; set; }

        public double? e_ges_be { get; set; }
   
        public int? e_ges_kal { get; set; }

        public double? eiabends { get; set; }
     
        public double? eimittags { get; set; }
    
        public double? eimorgens { get; set; }
    
        public double? eispaet { get; set; }
     
        public int? ekorrfakt { get; set; }
     
        public int? emabends { get; set; }
  
        public int? emmittags { get; set; }
   
        public int? emmorgens { get; set; }
       
        public int? emspaet { get; set; }
       
        public double? ins_abw { get; set; }

        /// <summary>
        /// As in the other tables, Order = 1 makes pat_nr the second key column even though it is
        /// declared late.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int pat_nr { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        public bool? smrtpn_b { get; set; }

        public bool? smrtpn_e { get; set; }

        /// <summary>
        /// The wi_a_ pair is int?, while the wi_d_ and wi_dt_ pairs are double?.
        /// </summary>
        public int? wi_a_b { get; set; }

        public int? wi_a_e { get; set; }
 
        public double? wi_d_b { get; set; }

        public double? wi_d_e { get; set; }
      
        public double? wi_dt_b { get; set; }
     
        public double? wi_dt_e { get; set; }

        public virtual verlauf verlauf { get; set; }
        }
    }
