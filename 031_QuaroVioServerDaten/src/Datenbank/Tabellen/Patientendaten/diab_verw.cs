using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    /// <summary>
    /// Relative link between patients. The key is made of intern, pat_nr and verw_nr, so the same
    /// pair can appear once for each intern value.
    /// </summary>
    [Table("dpv_patientendaten.diab_verw")]
    public class diab_verw: DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            // Returns only part of the composite key, so primaerschluessel does not identify a
            // single row here.
            get { return this.pat_nr; }
        }

        [StringLength(1)]
        public string beziehung { get; set; } // beziehung (length: 1)

        /// <summary>
        /// Nullable integer; null means no value was given.
        /// </summary>
        public int? eineiig { get; set; } // eineiig

        /// <summary>
        /// Column Order fixes the key order that Entity Framework uses for lookups: intern, then
        /// pat_nr, then verw_nr.
        /// </summary>
        [Key, Column(Order = 0)]
        public bool intern { get; set; } // intern (Primary key)

        [StringLength(1)]
        public string mehrling { get; set; } // mehrling (length: 1)

        [Key, Column(Order = 1)]
        public int pat_nr { get; set; } // pat_nr (Primary key)

        [StringLength(5)]
        public string signatur { get; set; } // signatur (length: 5)

        [Key, Column(Order = 2)]
        public int verw_nr { get; set; } // verw_nr (Primary key)
    }
}
