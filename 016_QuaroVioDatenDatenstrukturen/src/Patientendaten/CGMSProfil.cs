/*
 * Represents one CGMS sensor profile of a patient and loads lists of such profiles from a table
 * whose name comes from the language strings. A profile is either built from one measurement
 * record, which supplies its time span, reading count and shared reading list, or filled by the
 * loader. The examination date identifies the profile when readings are reloaded, data is
 * transferred or profiles are matched, while equality compares only the span and the count.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// CGMS Profil
    /// </summary>
    [DataContract(Name = BEZEICHNUNGXMLALIAS, Namespace = "")]
    [KlassenListe(typeof(CGMSProfileListe))]
    public class CGMSProfil
    {
        /// <summary>
        /// The same alias names the data contract and is passed to the loaders, so the two must
        /// stay in step.
        /// </summary>
        public const string BEZEICHNUNGXMLALIAS = "vfpcgmsprofil";
        /// <summary>
        /// Resolved once when the type is first used; reassigning this public static changes the
        /// table for every later load.
        /// </summary>
        public static string _bezeichnungTabelle = QuaroVio.Allgemein.Funktionen.SprachDateien.ladeZeichenKetten("tblCGMSWerte");

        private DateTime _datumUntersuchungEingelesen;
        /// <summary>
        /// Datum der Untersuchung
        /// </summary>
        [DataMember(Name = "datum")]
        public DateTime datumUntersuchungEingelesen
        {
            get { return _datumUntersuchungEingelesen; }
            set { _datumUntersuchungEingelesen = value; }
        }

        private int _patnnum;
        /// <summary>
        /// Patientennummer zu dem das CGMSwert gehört
        /// </summary>
        [DataMember(Name = "pat_nr")]
        public int patnum
        {
            get { return _patnnum; }
            set { _patnnum = value; }
        }

        private DateTime _datumStart;
        /// <summary>
        /// frühester Messzeitpunkt
        /// </summary>
        [DataMember(Name = "mindatum")]
        public DateTime datumStart
        {
            get { return _datumStart; }
            set { _datumStart = value; }
        }
        private DateTime _datumEnde;
        /// <summary>
        /// spätester Messzeitpunkt
        /// </summary>
        [DataMember(Name = "maxdatum")]
        public DateTime datumEnde
        {
            get { return _datumEnde; }
            set { _datumEnde = value; }
        }
        private int _anzahlMesswerte;
        /// <summary>
        /// Anzahl der Messwerte
        /// </summary>
        [DataMember(Name = "anzmess")]
        public int anzahlMesswerte
        {
            get { return _anzahlMesswerte; }
            set { _anzahlMesswerte = value; }
        }
        /// <summary>
        /// Zeitraum
        /// </summary>
        [KopierenNichtErlaubt]
        public string zeitraum
        {
            get
            {
                // Both dates use the current culture's default DateTime formatting, giving "start
                // - end" with times.
                return string.Format("{0} - {1}", datumStart, datumEnde);
            }
        }
        /// <summary>
        /// Zeitraum plus Anzahl Messwerte
        /// </summary>
        [KopierenNichtErlaubt]
        public string zeitraumMitMessungen
        {
            get
            {
                // The count, for example 288, is substituted into the message text
                // "wbAnzahlMesswerte" and shown in parentheses after the span.
                return zeitraum + " (" + QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbAnzahlMesswerte", anzahlMesswerte) + ")";
            }
        }
        /// <summary>
        /// Not marked as a data member, so contract serialization skips it; it stays unset until
        /// ladeMesswerte or the record constructor fills it.
        /// </summary>
        private CGMEinzelmessungListe _listeMesswerte;
        public CGMEinzelmessungListe listeMesswerte
        {
            get { return _listeMesswerte; }
            set { _listeMesswerte = value; }
        }

        #region Konstruktoren
        public CGMSProfil() { }
        /// <summary>
        /// Needs a record with at least one reading, because Min and Max over an empty list throw.
        /// </summary>
        public CGMSProfil(CGMEinzelmessung cgmsMesswert)
        {
            this.datumUntersuchungEingelesen = cgmsMesswert.untersuchungsdatum;
            this.datumStart = cgmsMesswert.listeMesswerte.Min(x => x.zeitpunkt);
            this.datumEnde = cgmsMesswert.listeMesswerte.Max(x => x.zeitpunkt);
            // The list itself is shared, not copied.
            this.listeMesswerte = cgmsMesswert.listeMesswerte;
            // The count and span are taken only here, so later changes to the shared list leave
            // them stale.
            this.anzahlMesswerte = cgmsMesswert.listeMesswerte.Count();
        }
        #endregion Konstruktoren

        /// <summary>
        /// Lädt die einzelnen Messwerte zu einem Profil
        /// </summary>
        public void ladeMesswerte(Stamm patient)
        {
            // Looks the record up by patient number and this profile's examination date, so that
            // date must already be set; only the list is replaced, not the span or count.
            listeMesswerte = CGMEinzelmessung.ladeDatensatz(patient.patnummer, datumUntersuchungEingelesen).listeMesswerte;
        }
        /// <summary>
        /// Überträgt das CGMS-Profil aus der einen in die andere Datenbank
        /// </summary>
        public void uebernehmeProfilAusImport(string pfadMitImportdaten, int patnummerImport, int patnummerDatenbank)
        {
            // Passes the import path, both patient numbers and the examination date to the
            // external procedure; this object is not changed.
            AufrufProzedur.rufeProzedurAuf("transfer", "sensordatenuebernehmen", pfadMitImportdaten, patnummerImport, patnummerDatenbank, datumUntersuchungEingelesen);
        }
        #region Methoden aus Object überschrieben
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            CGMSProfil mp = obj as CGMSProfil;
            if ((Object)mp == null)
                return false;

            // Examination date, patient number and readings are ignored, so profiles of two
            // patients with the same span and count are equal.
            if (datumStart.Equals(mp.datumStart) && datumEnde.Equals(mp.datumEnde) && anzahlMesswerte.Equals(mp.anzahlMesswerte))
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Methoden aus Object überschrieben
        /// <summary>
        /// Vergleicht das Untersuchungsdatum zweier Profile
        /// </summary>
        public static Func<CGMSProfil, bool> vergleichCGMSProfil(CGMSProfil cgmsProfilVergleich)
        {
            // Matches on the examination date only, unlike Equals; the captured profile must not
            // be null when the predicate runs.
            return x => x.datumUntersuchungEingelesen == cgmsProfilVergleich.datumUntersuchungEingelesen;
        }

        #region Methoden Operator überschrieben
        /// <summary>
        /// Both null counts as equal; a null left side gives false, and a null right side reaches
        /// Equals, which returns false.
        /// </summary>
        public static bool operator ==(CGMSProfil profil1, CGMSProfil profil2)
        {
            // Überprüft ob beide Datensätze gleich sind
            if ((Object)profil1 == (Object)profil2)
            {
                return true;
            }

            // Falls einer der beiden Einträge null enthält -> ungleich
            if ((Object)profil1 == null)
            {
                return false;
            }

            return profil1.Equals(profil2);
        }
        /// <summary>
        /// Ungleichheitsprüfung
        /// </summary>
        public static bool operator !=(CGMSProfil profil1, CGMSProfil profil2)
        {
            return !(profil1 == profil2);
        }
        #endregion Methoden Operator überschrieben
        public static CGMSProfileListe ladeListe(int patnummer)
        {
            // Passes an empty directory instead of a database path.
            return ladeListe(patnummer, string.Empty);
        }

        public static CGMSProfileListe ladeListe(int patnummer, string pfadDatenbank)
        {
            // Configures the loader with patient filter, table, directory, contract alias and the
            // function "ladelistecgmsprofile", then loads.
            return new DatenbehaelterDBF<CGMSProfileListe, CGMSProfil>()
            {
                patient = patnummer,
                tabelle = _bezeichnungTabelle,
                verzeichnis = pfadDatenbank,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "ladelistecgmsprofile"
            }.ladeListe();
        }

        /// <summary>
        /// Sets neither patient nor directory, so no patient filter is passed.
        /// </summary>
        public static CGMSProfileListe ladeListe()
        {
            return new DatenbehaelterDBF<CGMSProfileListe, CGMSProfil>()
            {
                tabelle = _bezeichnungTabelle,
                xmlDatenVertrag = BEZEICHNUNGXMLALIAS,
                vfpFunktion = "ladelistecgmsprofile"
            }.ladeListe();
        }
    }
}
