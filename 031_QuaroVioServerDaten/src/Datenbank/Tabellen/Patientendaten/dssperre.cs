using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    /// <summary>
    /// Lock entries keyed by table name and record number, recording the user, the computer and the
    /// time of the lock.
    /// </summary>
    [Table("dpv_patientendaten.dssperre")]
    public class dssperre: DatenbankPatientendatenBasis
    {
        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            // Returns only identnr; the same number may be locked under several datei values.
            get { return this.identnr; }
        }

        [StringLength(30)]
        public string anwender { get; set; } // anwender (length: 30)

        [StringLength(100)]
        public string computer { get; set; } // computer (length: 100)

        /// <summary>
        /// Key part one: a table name of up to 15 characters.
        /// </summary>
        [Key, Column(Order = 0)]
        [StringLength(15)]
        public string datei { get; set; } // datei (Primary key) (length: 15)

        [Key, Column(Order = 1)]
        public int identnr { get; set; } // identnr (Primary key)

        /// <summary>
        /// Holds the time as well as the date, since no date column type is set here.
        /// </summary>
        public DateTime? sperrdat { get; set; } // sperrdat
    }
}
