/*
 * Maps one row of dpv_patientendaten.verw_stamm, keyed by verw_nr, which owns any number of
 * verw_verlauf rows through the verw_nr column there. The names and chronkrank are held in
 * VerschluesselungTextKonvertierer properties and geb_dat in a VerschluesselungDatumKonvertierer.
 * The other dates are plain nullable date columns. Each of the five dates is paired with a
 * one-character fuz column. datumgeburt derives a mid-month date from geb_dat and is not stored.
 */
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    [Table("dpv_patientendaten.verw_stamm")]
    public class verw_stamm : DatenbankPatientendatenBasis
    {
        public override int primaerschluessel => verw_nr;

        /// <summary>
        /// Builds a date from the year and month of geb_dat.InitialerWert.Wert with the day fixed
        /// at 15, so 1987-06-28 becomes 1987-06-15. It reads geb_dat on every access, so geb_dat
        /// must be set or the read throws.
        /// </summary>
        [NotMapped]
        public DateTime datumgeburt => new DateTime(geb_dat.InitialerWert.Wert.Year, geb_dat.InitialerWert.Wert.Month, 15);


        /// <summary>
        /// Starts verw_verlauf as an empty set so that children can be added to a new entity
        /// without a null check.
        /// </summary>
        public verw_stamm()
        {
            this.verw_verlauf = new HashSet<verw_verlauf>();
        }

        public VerschluesselungTextKonvertierer chronkrank { get; set; }

        [Column(TypeName = "date")]
        public DateTime? dia_dat { get; set; }

        [StringLength(3)]
        public string diab_typ { get; set; }

        [StringLength(1)]
        public string diadatfuz { get; set; }

        /// <summary>
        /// The column type is date even though the property is a VerschluesselungDatumKonvertierer;
        /// datumgeburt reads its InitialerWert.
        /// </summary>
        [Column(TypeName = "date")]
        public VerschluesselungDatumKonvertierer geb_dat { get; set; }

        [StringLength(1)]
        public string gebdatfuz { get; set; }

        [StringLength(1)]
        public string geschl { get; set; }

        public bool? hyperlipid { get; set; }

        public bool? hypertonie { get; set; }

        public double? men_alter { get; set; }

        [StringLength(5)]
        public string signatur { get; set; }

        [Column(TypeName = "date")]
        public DateTime? st1_dat { get; set; }

        [StringLength(1)]
        public string st1datfuz { get; set; }

        [Column(TypeName = "date")]
        public DateTime? st2_dat { get; set; }

        [StringLength(1)]
        public string st2datfuz { get; set; }

        [Column(TypeName = "date")]
        public DateTime? tod_dat { get; set; }

        [StringLength(1)]
        public string toddatfuz { get; set; }


        /// <summary>
        /// ver_name and ver_vornam each carry a length of 512 through
        /// VerschluesselungZeichenkettenlaengeAttribute, while chronkrank has no such attribute.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer ver_name { get; set; }
        
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer ver_vornam { get; set; }

        /// <summary>
        /// Single-column key, also returned by primaerschluessel and matched by
        /// verw_verlauf.verw_nr.
        /// </summary>
        [Key]
        public int verw_nr { get; set; }

        public virtual ICollection<verw_verlauf> verw_verlauf { get; set; }

    }
}
