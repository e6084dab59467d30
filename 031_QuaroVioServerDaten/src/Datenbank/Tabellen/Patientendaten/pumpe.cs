using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;

    /// <summary>
    /// Untersuchung Pumpe
    /// </summary>
    [Table("dpv_patientendaten.pumpe")]
    public class pumpe : DatenbankPatientendatenBasis
    {

        /// <summary>
        /// Starts the child collection empty. Code can then add basalrate entries to a new pump
        /// record without a null check; Entity Framework fills the collection when it loads the
        /// record.
        /// </summary>
        public pumpe()
        {
            // HashSet ignores adding the same object twice, so one child instance cannot appear
            // twice in the collection.
            this.basalrate = new HashSet<basalrate>();
        }

        /// <summary>
        /// Gibt die Primärschlüssel der Datenbankentität wieder. Sind mehrere Primärschlüssel vorhanden, so werden diese ToString-Verkettet wiedergegeben.
        /// </summary>
        public override int primaerschluessel => pat_nr;

        /// <summary>
        /// Datum (dd.mm.yyyy); Untersuchungsdatum
        /// </summary>
        [Key]
        [Column(Order=0, TypeName="date")]
        public System.DateTime auf_dat
        {
            // The date half of the composite key with pat_nr, stored without a time of day.
            get; set;
        }

        /// <summary>
        /// FKRP entspricht 1
        /// </summary>
        public Nullable<int> basal_and
        {
            get; set;
        }

        /// <summary>
        /// Hybrid: BEGIN 1.Eintrag Basal Blockade (0:00 )
        /// </summary>
        public Nullable<double> basal_b
        {
            // Begin and end values come in pairs throughout this class. Nothing here enforces that
            // an end value is later than its begin value.
            get; set;
        }

        /// <summary>
        /// Hybrid: END 1.Eintrag Basal Blockade (1:00)
        /// </summary>
        public Nullable<double> basal_e
        {
            get; set;
        }

        /// <summary>
        /// mehr als 10 Boli pro Tag: yes/no (1/0)
        /// </summary>
        public Nullable<int> boli_tag
        {
            // Stored as an int, not a bool. Code 1 means yes and 0 means no; any other integer is
            // still accepted.
            get; set;
        }

        /// <summary>
        /// Closed loop Boli: BEGIN 1.Eintrag Closed Loop Boli Blockade (2:00)
        /// </summary>
        public Nullable<int> bolr_b
        {
            get; set;
        }

        /// <summary>
        /// Closed loop Boli: END 1.Eintrag Closed Loop Boli Blockade (3:00)
        /// </summary>
        public Nullable<int> bolr_e
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn abw./morg Basal (0)
        /// </summary>
        public Nullable<double> dbe_abb
        {
            // The DBE, EBE, GKh and KFA groups each repeat the same set of basal segments:
            // morning, free day, midday, sport and three time marks, each with a begin and an end.
            get; set;
        }

        /// <summary>
        /// DBE: Ende abw./morg Basal (1.0)
        /// </summary>
        public Nullable<double> dbe_abe
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn freier Tag Basal (2.0)
        /// </summary>
        public Nullable<double> dbe_frb
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende freier Tag Basal (3.0)
        /// </summary>
        public Nullable<double> dbe_fre
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn Mittag Basal (4.0)
        /// </summary>
        public Nullable<double> dbe_mib
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende Mittag Basal (5.0)
        /// </summary>
        public Nullable<double> dbe_mie
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn Sport/Prüfung Basal (120)
        /// </summary>
        public Nullable<double> dbe_spb
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende Sport/Prüfung Basal (121)
        /// </summary>
        public Nullable<double> dbe_spe
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn Zeitmarke 1 Basal (9)
        /// </summary>
        public Nullable<double> dbe_zm1b
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende Zeitmarke 1 Basal (10)
        /// </summary>
        public Nullable<double> dbe_zm1e
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn Zeitmarke 2 Basal (11)
        /// </summary>
        public Nullable<double> dbe_zm2b
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende Zeitmarke 2 Basal (12)
        /// </summary>
        public Nullable<double> dbe_zm2e
        {
            get; set;
        }

        /// <summary>
        /// DBE: Beginn Zeitmarke 3 Basal (13)
        /// </summary>
        public Nullable<double> dbe_zm3b
        {
            get; set;
        }

        /// <summary>
        /// DBE: Ende Zeitmarke 3 Basal (14)
        /// </summary>
        public Nullable<double> dbe_zm3e
        {
            get; set;
        }

        /// <summary>
        /// Closed loop: Zeit t="1" in Stunden bis zum Ausschalten (6: 0-6 Std, 12: 6-12 Std, 24: 12-24 Std, 48: 24-48 Std, >48)
        /// </summary>
        public Nullable<double> dosausl
        {
            // Holds the upper bound of a time band rather than an exact duration. Example: 5 hours
            // falls in the 0 to 6 band and is stored as 6.
            get; set;
        }

        /// <summary>
        /// EBE: Beginn abw./morg Basal (0.5)
        /// </summary>
        public Nullable<double> ebe_abb
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende abw./morg Basal (1.5)
        /// </summary>
        public Nullable<double> ebe_abe
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn freier Tag Basal (2.5)
        /// </summary>
        public Nullable<double> ebe_frb
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende freier Tag Basal (3.5)
        /// </summary>
        public Nullable<double> ebe_fre
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn Mittag Basal (4.5)
        /// </summary>
        public Nullable<double> ebe_mib
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende Mittag Basal (5.5)
        /// </summary>
        public Nullable<double> ebe_mie
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn Sport/Prüfung Basal (122)
        /// </summary>
        public Nullable<double> ebe_spb
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende Sport/Prüfung Basal (123)
        /// </summary>
        public Nullable<double> ebe_spe
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn Zeitmarke 1 Basal (15)
        /// </summary>
        public Nullable<double> ebe_zm1b
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende Zeitmarke 1 Basal (16)
        /// </summary>
        public Nullable<double> ebe_zm1e
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn Zeitmarke 2 Basal (17)
        /// </summary>
        public Nullable<double> ebe_zm2b
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende Zeitmarke 2 Basal (18)
        /// </summary>
        public Nullable<double> ebe_zm2e
        {
            get; set;
        }

        /// <summary>
        /// EBE: Beginn Zeitmarke 3 Basal (19)
        /// </summary>
        public Nullable<double> ebe_zm3b
        {
            get; set;
        }

        /// <summary>
        /// EBE: Ende Zeitmarke 3 Basal (20)
        /// </summary>
        public Nullable<double> ebe_zm3e
        {
            get; set;
        }

        /// <summary>
        /// Closed loop: BEGIN 1. Blockade der CLC (12:00)
        /// </summary>
        public Nullable<double> gkal_b
        {
            get; set;
        }

        /// <summary>
        /// Closed loop: END 1. Blockade der CLC (13:00)
        /// </summary>
        public Nullable<double> gkal_e
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn abw./morg Basal (30)
        /// </summary>
        public Nullable<double> gkh_abb
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende abw./morg Basal (31)
        /// </summary>
        public Nullable<double> gkh_abe
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn freier Tag Basal (32)
        /// </summary>
        public Nullable<double> gkh_frb
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende freier Tag Basal (33)
        /// </summary>
        public Nullable<double> gkh_fre
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn Mittag Basal (34)
        /// </summary>
        public Nullable<double> gkh_mib
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende Mittag Basal (35)
        /// </summary>
        public Nullable<double> gkh_mie
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn Sport/Prüfung Basal (124)
        /// </summary>
        public Nullable<double> gkh_spb
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende Sport/Prüfung Basal (125)
        /// </summary>
        public Nullable<double> gkh_spe
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn Zeitmarke 1 Basal (39)
        /// </summary>
        public Nullable<double> gkh_zm1b
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende Zeitmarke 1 Basal (40)
        /// </summary>
        public Nullable<double> gkh_zm1e
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn Zeitmarke 2 Basal (41)
        /// </summary>
        public Nullable<double> gkh_zm2b
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende Zeitmarke 2 Basal (42)
        /// </summary>
        public Nullable<double> gkh_zm2e
        {
            get; set;
        }

        /// <summary>
        /// GKh: Beginn Zeitmarke 3 Basal (43)
        /// </summary>
        public Nullable<double> gkh_zm3b
        {
            get; set;
        }

        /// <summary>
        /// GKh: Ende Zeitmarke 3 Basal (44)
        /// </summary>
        public Nullable<double> gkh_zm3e
        {
            get; set;
        }

        /// <summary>
        /// Closed loop: Zeit t="1" in Stunden bis zum Ausschalten (6: 0-6 Std, 12: 6-12 Std, 24: 12-24 Std, 48: 24-48 Std, >48)
        /// </summary>
        public Nullable<double> gkhausl
        {
            // Uses the same banded encoding as dosausl. For example, 30 hours falls in the 24 to
            // 48 band and is stored as 48.
            get; set;
        }

        /// <summary>
        /// Hybrid Basal: BEGIN 1. Eintrag Hybrid-Modus (21:00)
        /// </summary>
        public Nullable<int> hybr_b
        {
            get; set;
        }

        /// <summary>
        /// Closed loop entsprechend: wird im closed loop kein Wert mehr verändert? 1: eine Pumpe von ..., 2: zwei Pumpen aus ...; 3: drei Pumpen aus ..., 3>Pumpen: fragen, welche Pumpen es waren
        /// </summary>
        public Nullable<int> hybr_cl
        {
            // A count of pumps from 1 to 3. Any larger number is accepted, but the description
            // says to ask which pumps they were.
            get; set;
        }

        /// <summary>
        /// Hybrid: END 5. Eintrag Hybrid-Modus (22:00)
        /// </summary>
        public Nullable<int> hybr_e
        {
            get; set;
        }

        /// <summary>
        /// Inskin Wochen seit Abweichung?
        /// </summary>
        public Nullable<double> ins_abw
        {
            get; set;
        }

        /// <summary>
        /// Pumpe bei geschlossene Katheterverschluss nur: yes/no (1/0)
        /// </summary>
        public Nullable<int> katverschl
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn abw./morg Basal (21)
        /// </summary>
        public Nullable<double> kfa_abb
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende abw./morg Basal (22)
        /// </summary>
        public Nullable<double> kfa_abe
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn freier Tag Basal (23)
        /// </summary>
        public Nullable<double> kfa_frb
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende freier Tag Basal (24)
        /// </summary>
        public Nullable<double> kfa_fre
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn Mittag Basal (25)
        /// </summary>
        public Nullable<double> kfa_mib
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende Mittag Basal (26)
        /// </summary>
        public Nullable<double> kfa_mie
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn Sport/Prüfung Basal (126)
        /// </summary>
        public Nullable<double> kfa_spb
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende Sport/Prüfung Basal (127)
        /// </summary>
        public Nullable<double> kfa_spe
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn Zeitmarke 1 Basal (27)
        /// </summary>
        public Nullable<double> kfa_zm1b
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende Zeitmarke 1 Basal (28)
        /// </summary>
        public Nullable<double> kfa_zm1e
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn Zeitmarke 2 Basal (29)
        /// </summary>
        public Nullable<double> kfa_zm2b
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende Zeitmarke 2 Basal (30)
        /// </summary>
        public Nullable<double> kfa_zm2e
        {
            get; set;
        }

        /// <summary>
        /// KFA: Beginn Zeitmarke 3 Basal (31)
        /// </summary>
        public Nullable<double> kfa_zm3b
        {
            get; set;
        }

        /// <summary>
        /// KFA: Ende Zeitmarke 3 Basal (32)
        /// </summary>
        public Nullable<double> kfa_zm3e
        {
            get; set;
        }

        /// <summary>
        /// Niedrigster Glukose-Schwellenwert (3-stell.Zahl; mg/dl)
        /// </summary>
        public Nullable<int> lgs
        {
            // A whole mg/dl value of up to three digits, for example 70.
            get; set;
        }

        /// <summary>
        /// Niedr. Glu. Schwell.Uhrzeit BEGIN Basal (4)
        /// </summary>
        public Nullable<int> lgs_b
        {
            get; set;
        }

        /// <summary>
        /// Niedr. Glu. Schwell.Uhrzeit END Basal (5)
        /// </summary>
        public Nullable<int> lgs_e
        {
            get; set;
        }

        /// <summary>
        /// pen/Spritzpen angewendet bei?
        /// </summary>
        public Nullable<int> oaps
        {
            get; set;
        }

        /// <summary>
        /// eingeschalt, wenn Osaid ohne C-Pep
        /// </summary>
        public Nullable<int> osaid_b
        {
            get; set;
        }

        /// <summary>
        /// ausgeschaltet, wenn Osaid ohne C-Peptid
        /// </summary>
        public Nullable<int> osaid_e
        {
            get; set;
        }

        /// <summary>
        /// Fremdschlüssel zur Tabelle DPV_Basis
        /// </summary>
        [Key]
        [Column(Order=1)]
        public int pat_nr
        {
            get; set;
        }

        /// <summary>
        /// Niedrigster Plasma-Glukose-Schwellenwert (3-stellige Zahl; mg/dl)
        /// </summary>
        public Nullable<int> plgs
        {
            // A plasma threshold in mg/dl, kept separate from lgs. The two are independent
            // nullable columns.
            get; set;
        }

        /// <summary>
        /// Nied. PlasmaGlu. Schw.Uhrz. BEGIN Basal (4)
        /// </summary>
        public Nullable<int> plgs_b
        {
            get; set;
        }

        /// <summary>
        /// Nied. PlasmaGlu. Schw.Uhrz. END Basal (5)
        /// </summary>
        public Nullable<int> plgs_e
        {
            get; set;
        }

        /// <summary>
        /// Pumpenpräparat (sofern unterschiedl) BEGIN
        /// </summary>
        [StringLength(254)]
        public string praep_b
        {
            // Filled in only when the preparation at the end differs from the one at the start;
            // the limit is 254 characters.
            get; set;
        }

        /// <summary>
        /// Pumpenpräparat (sofern unterschiedl) END
        /// </summary>
        [StringLength(254)]
        public string praep_e
        {
            get; set;
        }

        /// <summary>
        /// Closed loop: Glukoseunabhängige Berechnung (je nach Wert c-Peptid+0-5)
        /// </summary>
        public Nullable<bool> rechnegkh
        {
            // A null means the setting was not recorded, which is different from false.
            get; set;
        }

        /// <summary>
        /// Signatur Bearbeiter (3-stellige Zeichenfolge, n<=3)
        /// </summary>
        [StringLength(5)]
        public string signatur
        {
            get; set;
        }

        /// <summary>
        /// Sistierung Unter Pumpentherapie: yes/no (1/0)
        /// </summary>
        public Nullable<int> sup
        {
            // An int flag with 1 for yes and 0 for no. The sup_b and sup_e times below describe
            // the pause period.
            get; set;
        }

        /// <summary>
        /// Hybrid: BEGIN Sistierung Unter Pumpentherapie (7)
        /// </summary>
        public Nullable<int> sup_b
        {
            get; set;
        }

        /// <summary>
        /// Hybrid: END Sistierung Unter Pumpentherapie (8)
        /// </summary>
        public Nullable<int> sup_e
        {
            get; set;
        }

        /// <summary>
        /// n warıs, nın alınmasi gerekir theraziel total units:1-24 2-48 3-72 4-unbekannt
        /// </summary>
        public Nullable<int> theraziel1
        {
            get; set;
        }

        /// <summary>
        /// n warıs, nın alınmasi gerekir theraziel total bolus:
        /// </summary>
        public Nullable<int> theraziel2
        {
            get; set;
        }

        /// <summary>
        /// Typ A Tage bis Pumpenanwendung (1-365) (365-366=mehr als 365)
        /// </summary>
        [StringLength(5)]
        public string typa_bis
        {
            // Stored as text of up to 5 characters, not as a number. Day counts from 1 to 365 need
            // numeric parsing before any comparison is made.
            get; set;
        }

        /// <summary>
        /// Typ A  Eindeutiger Markup für die Pumpe (Signatur?): diese Angabe ist notwendig, wenn mehrere Pumpen eingekoppelt sind!
        /// </summary>
        [StringLength(5)]
        public string typa_em
        {
            // Needed to tell pumps apart when several are connected. The limit is 5 characters.
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="pumpe"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Lazy-loaded parent record; it is null unless it has been loaded or lazy loading is
            // enabled.
            get; set;
        }

        /// <summary>
        /// Es besteht eine 1:N hierarchische Beziehung zur Datenbank-Entität <see cref="basalrate"/>
        /// </summary>
        public virtual ICollection<QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.basalrate> basalrate
        {
            // The child rows on the many side of the relation. The setter can replace the
            // collection the constructor created, including with null.
            get; set;
        }
    }
}
