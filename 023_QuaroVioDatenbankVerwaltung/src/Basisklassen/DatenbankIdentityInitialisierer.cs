namespace QuaroVio.Datenbank.Verwaltung.Basisklassen
{
    using System.Collections.Generic;

    /// <summary>
    /// Die Klasse <c>DatenbankIdentityInitialisierer</c> implementiert die Funktionen zum Initialisieren des hinterlegten Identity (Auto-Inkrement). Hierzu wird für
    /// jeden Tabelle der zugehörige Primärschlüssel benötigt.
    /// </summary>
    public class DatenbankIdentityInitialisierer
    {
        /// <summary>
        /// Gibt die Liste mit den Namen der jeweiligen Tabellen und den zugehörigen Primärschlüsseln, welche für die Identity Ids
        /// notwendig sind, zurück.
        /// </summary>
        /// <returns>Die Liste mit den Primärschlüsselinformationen.</returns>
        public List<(string NameTabelle, string NamePrimaryKey)> listeTabellenSchluessel { get; set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatenbankIdentityInitialisierer"/> Klasse.
        /// </summary>
        public DatenbankIdentityInitialisierer()
        {
            // Each pair names a schema-qualified table and its auto-increment key column;
            // migration steps use them to set the identity values.
            this.listeTabellenSchluessel = new List<(string NameTabelle, string NamePrimaryKey)>()
            {
                ("dpv_patientendaten.betr_arzt", "ba_id"),
                ("dpv_patientendaten.briefdat", "brief_id"),
                ("dpv_patientendaten.diab_verw", "verw_nr"),
                ("dpv_patientendaten.diabetik", "pat_nr"),
                ("dpv_patientendaten.diagnosen", "icd_id"),
                ("dpv_patientendaten.dpv_arzt", "a_id"),
                ("dpv_patientendaten.fotos", "foto_id"),
                ("dpv_patientendaten.kostentraeger", "k_id"),
                ("dpv_patientendaten.pat_zahlen", "pz_id"),
                ("dpv_patientendaten.struktur", "str_id"),
                ("dpv_patientendaten.transfer_empfaenger", "eid"),
                ("dpv_patientendaten.verw_stamm", "verw_nr"),
                ("dpv_system.dpv_docvorlagen", "vrl_id"),
                ("dpv_system.einheitendefinition", "def_id"),
                ("dpv_system.em_element", "eme_id"),
                ("dpv_system.em_reiterdef", "emr_id"),
                ("dpv_system.em_tabdef", "em_id"),
                ("dpv_system.gr_profile", "id"),
                ("dpv_system.login", "id"),
                ("dpv_system.loginerr", "le_id"),
                ("dpv_system.sdshba1c", "hba1c_id"),
                ("dpv_system.serienbriefe", "sb_id"),
                ("dpv_system.textbau", "tb_id"),
                ("dpv_system.umlaute", "uml_id"),
                ("dpv_system.watchdog", "wd_id"),
                ("dpv_system.zus_profile", "id_profil"),
            };
        }
    }
}
