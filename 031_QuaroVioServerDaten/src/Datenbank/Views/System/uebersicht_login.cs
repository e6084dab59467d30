/*
 * Maps the view dpv_system.uebersicht_login, keyed by id. It has the same benutzer, pwhash and
 * gesperrt fields and limits as anmeldung_login, plus two more nullable flags, eingeschra and
 * nutzerrech.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'uebersicht_login' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.uebersicht_login")]
    public class uebersicht_login : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => id;

        #region Eigenschaften zu den Datenbankfeldern

        /// <summary>
        /// Limit of 90, matching anmeldung_login; both classes should change together.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(90)]
        public VerschluesselungTextKonvertierer benutzer { get; set; }

        /// <summary>
        /// eingeschra, gesperrt and nutzerrech are bool?, so each can also be null.
        /// </summary>
        public bool? eingeschra { get; set; }

        public bool? gesperrt { get; set; }

        [Key]
        public int id { get; set; }

        public bool? nutzerrech { get; set; }

        /// <summary>
        /// Limit of 400 for pwhash.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(400)]
        public VerschluesselungTextKonvertierer pwhash { get; set; }

        #endregion
    }
}
