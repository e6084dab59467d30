using System.Collections.Generic;
using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    /// <summary>
    /// Treating physicians; contact fields are encrypted and limited by their plain text length.
    /// </summary>
    [Table("dpv_patientendaten.dpv_arzt")]
    public class dpv_arzt: DatenbankPatientendatenBasis
    {
        #region Konstruktoren...
        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public dpv_arzt ()
            : base()
        {
            // Starts with an empty set so links to patients can be added right after construction.
            this.diabetik = new HashSet<diabetik>();
        }
        #endregion

        /// <summary>
        /// Gibt den Primärschlüssel/den Identschlüssel der Tabelle zurück.
        /// </summary>
        public override int primaerschluessel
        {
            // The shared primary key accessor returns a_id.
            get { return this.a_id; }
        }

        /// <summary>
        /// Anrede des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(76)]
        public VerschluesselungTextKonvertierer a_anrede { get; set; } // a_anrede

        /// <summary>
        /// Faxnummer das behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_fax { get; set; } // a_fax

        /// <summary>
        /// Nachname des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_nname { get; set; } // a_nname

        /// <summary>
        /// Institution - welche der behandelnde Arzt arbeitet.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_inst { get; set; } // a_inst

        /// <summary>
        /// Land des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer a_land { get; set; } // a_land

        /// <summary>
        /// Primary key; a_id is what primaerschluessel returns.
        /// </summary>
        [Key]
        public int a_id { get; set; } // a_id (Primary key)

        /// <summary>
        /// Ort des behandelten Arztes (Stadt, Gemeinde etc.).
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_ort { get; set; } // a_ort

        /// <summary>
        /// Postleitzahl des Ortes des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(60)]
        public VerschluesselungTextKonvertierer a_plz { get; set; } // a_plz

        /// <summary>
        /// Straße des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_strasse { get; set; } // a_strasse

        /// <summary>
        /// Telefonnummer des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_tel { get; set; } // a_tel

        /// <summary>
        /// Titel des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(76)]
        public VerschluesselungTextKonvertierer a_titel { get; set; } // a_titel

        /// <summary>
        /// Vorname des behandelten Arztes.
        /// </summary>
        [VerschluesselungZeichenkettenlaengeAttribute(512)]
        public VerschluesselungTextKonvertierer a_vname { get; set; } // a_vname

        // Reverse navigation
        public virtual ICollection<diabetik> diabetik { get; set; } // diabetik.Fk_dpv_arzt_diabetik
    }
}
