/*
 * Maps the table dpv_ddg.ddg04pat with patienten as its single key, which primaerschluessel also
 * returns. Every other column is a nullable int except startdate, a nullable date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG
{
    /// <summary>
    /// Die Klasse repräsentiert die Datenbanktabelle 'ddg04pat' der Datenbankdomäne 'dpv_ddg'.
    /// </summary>
    [Table("dpv_ddg.ddg04pat")]
    public class ddg04pat : Basisklassen.Datenbank.DatenbankDDGBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => patienten;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Each int? counter reads as null when its column is null, so sums or comparisons must
        /// deal with null rather than assume 0.
        /// </summary>
        public int? amb { get; set; }
        
        public int? ambquart1 { get; set; }
        
        public int? ambquart2 { get; set; }
        
        public int? ambquart3 { get; set; }
        
        public int? ambtyp1 { get; set; }
        
        public int? ambtyp2 { get; set; }
        
        public int? ambtyp3 { get; set; }
        
        public int? doku_ok { get; set; }
        
        public int? eingdokuok { get; set; }
        
        public int? nach { get; set; }
        
        public int? nachdokuok { get; set; }
        
        public int? nachtyp1 { get; set; }
        
        public int? nachtyp2 { get; set; }

        /// <summary>
        /// Sole key: every row needs a distinct patienten value, and primaerschluessel returns it
        /// unchanged.
        /// </summary>
        [Key]
        public int patienten { get; set; }

        /// <summary>
        /// Date column without a time part; null when unset.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? startdate { get; set; }
        
        public int? stat { get; set; }

        public int? stattyp1 { get; set; }
        
        public int? stattyp2 { get; set; }
        
        public int? stattyp3 { get; set; }
        
        public int? typ1 { get; set; }
        
        public int? typ1preg { get; set; }
        
        public int? typ2 { get; set; }
        #endregion
    }
}
