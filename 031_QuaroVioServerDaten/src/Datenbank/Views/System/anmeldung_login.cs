/*
 * Maps the view dpv_system.anmeldung_login, keyed by id. benutzer and pwhash are converter-typed
 * with limits of 90 and 400, and gesperrt is a nullable flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaroVio.Server.Allgemein.Attribute.Validierung;
using QuaroVio.Server.Allgemein.Funktionen.Verschluesselung.Konvertierer;

namespace QuaroVio.Server.Daten.Datenbank.Views.System
{
    /// <summary>
    /// Die Klasse repräsentiert die View 'anmeldung_login' der Datenbank im Bereich der Datenbankdomäne 'dpv_system'.
    /// </summary>
    [Table("dpv_system.anmeldung_login")]
    public class anmeldung_login : Basisklassen.Datenbank.DatenbankSystemBasis
    {
        /// <summary>
        /// Primärschlüssel des Datensatzes.
        /// </summary>
        public override int primaerschluessel => id;

        #region Eigenschaften zu den Datenbankfeldern

        [VerschluesselungZeichenkettenlaenge(90)]
        public VerschluesselungTextKonvertierer benutzer { get; set; }

        /// <summary>
        /// bool? has three states, so code reading it must decide how null is treated, not only
        /// true and false.
        /// </summary>
        public bool? gesperrt { get; set; }

        [Key]
        public int id { get; set; }

        /// <summary>
        /// Limit of 400 for pwhash, as in uebersicht_login.
        /// </summary>
        [VerschluesselungZeichenkettenlaenge(400)]
        public VerschluesselungTextKonvertierer pwhash { get; set; }

        #endregion
    }
}
