using QuaroVio.Server.Daten.Basisklassen.Datenbank;
using QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten
{
    using System = global::System;
    /// <summary>
    /// Untersuchung Psycho-Soziales
    /// </summary>
    [Table("dpv_patientendaten.psychsoz")]
    public class psychsoz : DatenbankPatientendatenBasis
    {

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
        /// Interaktion: Ausbildungsstand der Mutter          0 = Keine Angabe                                                               1 = Ungelernte Berufsausbildung                                                 2 = Berufliche Ausbildung-/Anlernzeit, beruf. Schulausbildung ab 15 Jahren     3 = (Fach-)Schule mit Abitur/Fachabitur, berufsbildende Schule mit Abschluss abgeschlossenes Hochschulstudium
        /// </summary>
        public Nullable<int> aus_mutter
        {
            // Code from the list above. 0 means no answer was given, and null means the field was
            // never filled in.
            get; set;
        }

        /// <summary>
        /// Interaktion: Ausbildungsstand des Vaters          0 = Keine Angabe                                                               1 = Ungelernte Berufsausbildung                                                 2 = Berufliche Ausbildung-/Anlernzeit, beruf. Schulausbildung ab 15 Jahren     3 = (Fach-)Schule mit Abitur/Fachabitur, berufsbildende Schule mit Abschluss abgeschlossenes Hochschulstudium
        /// </summary>
        public Nullable<int> aus_vater
        {
            get; set;
        }

        /// <summary>
        /// Interaktion: Berufstätigkeit d.Mutter 0 = Hausfrau/nicht berufstätig                                                        1 = halbtags berufstätig 2 = ganztags berufstätig (auch Rentnerinnen!)
        /// </summary>
        public Nullable<int> ber_mutter
        {
            get; set;
        }

        /// <summary>
        /// Interaktion: Berufstätigkeit Pat  0 = ohne Berufstätigkeit                                                                   1 = Werkstätte f. Behinderte 2 = Beschäftigt in eigenem Haushalt 3 = Schüler,Studen 4 = Auszubild...                                                         5 =beschäftigt ohne Sozialvers.-Pfl.(Familienhelfersind damit selbst abgesichert)     6 = sozialvers.-pflichtig 7= sonstige
        /// </summary>
        public Nullable<int> ber_pat
        {
            // Codes run from 0 to 7 as listed. No range check exists on the property itself.
            get; set;
        }

        /// <summary>
        /// Interaktion: Berufstätigkeit d.Vaters 0 = Ohne Berufstätigkeit                                                               1 = halbtags berufstätig 2 = ganztags berufstätig (auch Rentner!)
        /// </summary>
        public Nullable<int> ber_vater
        {
            get; set;
        }

        /// <summary>
        /// Interaktion: Geschwisterzahl und Rangfolge (2-stellig, rv, m, j.: 41 = 2 Geschwister, Pat. ist zweitältestes Kind)                    0 = Keine Geschwister Brüder  Schwestern (Zwillinge sind eine Zahl (Geburtsfolge wählen) und werden dann als ein Geschw angesehen!)
        /// </summary>
        [StringLength(2)]
        public string geschwist
        {
            // Stored as a two-character string rather than a number, so a leading zero or a
            // two-digit code keeps its form. Example: "41", as in the description.
            get; set;
        }

        /// <summary>
        /// Interaktion: Lebenssituation                1 = lebt in der Eltern-/Pflegefamilie                                     2 = Alleinerzieher/in 3 = mit Partner/in 4 alleine lebend                                  5 = in stationärer Einrichtung
        /// </summary>
        public Nullable<int> lebenssit
        {
            // The list starts at 1, so 0 is not a defined code here.
            get; set;
        }

        /// <summary>
        /// Interaktion: Alter der Mutter zu Geburt Pat in Jahren (z.B. 26)
        /// </summary>
        public Nullable<int> muttjahre
        {
            // Age in whole years at the patient's birth, for example 26. The age is not derived
            // from any stored birth date.
            get; set;
        }

        /// <summary>
        /// Fremdschlüssel zur Tabelle DPV_Basis
        /// </summary>
        [Key]
        [Column(Order=1)]
        public int pat_nr
        {
            // Second key column, and the link to the parent verlauf.
            get; set;
        }

        /// <summary>
        /// Interaktion: aktuelle Schule            0 = ohne SchuleVorschulkind                                        1 = Förderschule 2 = Schule für Lernbehinderte (Schüler, die nach Förderschule in den Lernschulbetrieb kamen werden als 1 erfasst!)3 = Hauptschule bzw. Sonderschule 4 = Realschule oder berufliche Mittelschule  5 = Gym. obere Stufe                           6 = Berufseinstiegsschulj/BVJ/Berufl. Grundbild.jahr 7 = Berufsschule oder Berufsfachschule   8 = FOS/BOS
        /// </summary>
        public Nullable<int> schule
        {
            // Codes run from 0 to 8. A pupil moved from a Förderschule is recorded as 1, according
            // to the description.
            get; set;
        }

        /// <summary>
        /// Interaktion: Schulabschluss               0 = kein Abschluß1 = erfolg.Abschluß einer Anlernlingsausbild.2 = Hauptschul.bzw.Sonderschulabschl.(auch 15 J.)     3 = Realschulabschl.4 = Fachhochschulreife5 = Abitur6 = Fachabitur
        /// </summary>
        public Nullable<int> schulerfol
        {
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
        /// Interaktion: sozialökonom. Klasse: rv,m/Familie  1 = A. Obere Dienstklasse2 = B. Untere Dienstklasse                     3 = C. Selbstständige                     4 = D. Facharbeit5 = E. Angelernt6 = F. Ungelernt
        /// </summary>
        public Nullable<int> sozk_famil
        {
            // The classes A to F map to codes 1 to 6 in that order.
            get; set;
        }

        /// <summary>
        /// Interaktion: Staatsangehörigkeit Familie  1 = Deutschland  2 = Türkei  3 = ehem. Jugoslawien4 = Asien  5 = Südeuropa (Italien, Griechenland, Portugal, Spanien, Frankreich)6 = Afrika           7 = USA, Kanada, Australien8 = Süd-/Mittelamerika9 = andere
        /// </summary>
        public Nullable<int> staatlich
        {
            // Codes run from 1 to 9, with 9 as the catch-all for any other country.
            get; set;
        }

        /// <summary>
        /// Interaktion: Substanzablagerung im Nervensystem                                                  1 = keine      2 = Ablagerung an einer Stelle 3 = mehrere betroffen
        /// </summary>
        public Nullable<int> substanz
        {
            get; set;
        }

        /// <summary>
        /// Interaktion: Alter der Vaters zu Geburt Pat in Jahren (z.B. 29)
        /// </summary>
        public Nullable<int> vatjahre
        {
            get; set;
        }

        /// <summary>
        /// Die Datenbank-Entität <see cref="verlauf"/> ist hierarchisch übergeordnet zur Datenbank-Entität <see cref="psychsoz"/>
        /// </summary>
        public virtual QuaroVio.Server.Daten.Datenbank.Tabellen.Patientendaten.verlauf verlauf
        {
            // Lazy-loaded parent record; it is null unless it has been loaded or lazy loading is
            // enabled.
            get; set;
        }
    }
}
