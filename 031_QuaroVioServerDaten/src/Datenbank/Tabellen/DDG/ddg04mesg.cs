using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.DDG
{
    /// <summary>
    /// Die Klasse repräsentiert die Datenbanktabelle 'ddg04mesg' der Datenbankdomäne 'dpv_ddg'.
    /// </summary>
    [Table("dpv_ddg.ddg04mesg")]
    public class ddg04mesg : Basisklassen.Datenbank.DatenbankDDGBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => kinder ? 1 : 0;

        /// <summary>
        /// Text fields with no length limit.
        /// </summary>
        public string agfuss { get; set; }

        public string geeignet { get; set; }

        public string hba1ctxt { get; set; }

        /// <summary>
        /// Key is a bool, so the table has at most two rows; primaerschluessel maps true to 1 and
        /// false to 0.
        /// </summary>
        [Key]
        public bool kinder { get; set; }

        public string zahltxt1 { get; set; }

        public string zahltxt2 { get; set; }
    }
}
