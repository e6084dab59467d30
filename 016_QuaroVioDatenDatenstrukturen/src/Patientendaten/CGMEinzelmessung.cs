/*
 * Plays two roles: a single CGM reading (value, scan value, device, date and time strings,
 * timestamp) mapped to the data contract, and a container whose listeMesswerte holds many readings
 * of one patient and examination date. Assigning listeMesswerte recomputes the first and last
 * measurement day. That range, widened by 30 days on each side, decides which progress records fit
 * the measurements. Readings are loaded from the backend by patient and date or by a day window,
 * from a memory stream, or from XML. Saving deletes the patient's readings of that examination
 * date before writing the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVioDatenBasis = QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Windows;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using QuaroVio.Allgemein.Funktionen;
using System.Data;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Ausgabe;
using QuaroVio.Allgemein.BasisKlassen.AnwendungBasisdaten;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using OxyPlot;
using OxyPlot.Series;
using QuaroVio.Allgemein.Funktionen.Darstellung;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Aende;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten
{
    /// <summary>
    /// Datensatz CGM-Einzelmessung
    /// </summary>
    [DatenVonPatient]
    [DataContract(Name = "vfpbasisuntersuchungsdaten", Namespace = "")]
    [KlassenListe(typeof(CGMEinzelmessungListe))]
    public class CGMEinzelmessung : BasisUntersuchungsdatenPatient
    {
        private string _datum;
        private double _wert;
        private string _geraet;
        private string _uhrzeit;
        private double _scan;
        private DateTime _zeitpunkt;

        /// <summary>
        /// Written only through the listeMesswerte setter, which derives datumMessungenMinimum and
        /// datumMessungenMaximum from it. Both date properties are also publicly settable, so a
        /// direct assignment can make them disagree with the list.
        /// </summary>
        private CGMEinzelmessungListe _listeMesswerte;
        private DateTime _datumMessungenMaximum;
        private DateTime _datumMessungenMinimum;

        /// <summary>
        /// Bezeichnung der CGMEinzelmessung-Liste
        /// </summary>
        public static string _bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblCGMSWerte");

        /// <summary>
        /// Bezeichnung der Prozedur
        /// </summary>
        public static string ProzedurDatenLaden = "datenzugriff";


        #region Eigenschaften

        //Beginn Eigenschaften View
        [DataMember(Name = "datum")]
        public string datum
        {
            // The single-reading properties store their values without raising change
            // notifications.
            get { return _datum; }
            set
            {
                _datum = value;
            }
        }

        [DataMember(Name = "wert")]
        [Woerterbucheintrag("wbMesswert")]
        public double wert
        {
            get { return _wert; }
            set
            {
                _wert = value;
            }
        }

        [DataMember(Name = "geraet")]
        [Woerterbucheintrag("wbGeraet")]
        public string geraet
        {
            get { return _geraet; }
            set
            {
                _geraet = value;
            }
        }

        [DataMember(Name = "uhrzeit")]
        public string uhrzeit
        {
            get { return _uhrzeit; }
            set
            {
                _uhrzeit = value;
            }
        }

        [DataMember(Name = "scan")]
        [Woerterbucheintrag("wbWertScan")]
        public double scan
        {
            get { return _scan; }
            set
            {
                _scan = value;
            }
        }

        [DataMember(Name = "zeitpunkt")]
        [Woerterbucheintrag("wbZeitpunkt")]
        public DateTime zeitpunkt
        {
            get { return _zeitpunkt; }
            set
            {
                _zeitpunkt = value;
            }
        }

        /// <summary>
        /// Liste aller Messwerte
        /// </summary>
        public CGMEinzelmessungListe listeMesswerte
        {
            get { return _listeMesswerte; }
            set
            {
                _listeMesswerte = value;
                // Runs on every assignment, including the object initializer in ladeDatensatz. The
                // assigned list must not be null, because setzeDatumswerte reads its Count.
                setzeDatumswerte();
            }
        }

        /// <summary>
        /// Uhrzeit, bei welcher das Datum auf den 1.1.1980 gesetzt wurde
        /// </summary>
        [KopierenNichtErlaubt]
        public DateTime uhrzeitOhneDatum
        {
            // Moves the time of day onto the fixed day from the code, so readings from different
            // days share one time axis. Milliseconds are dropped: a reading at 14:35:20.500 on any
            // day yields 14:35:20 on that fixed day.
            get { return new DateTime(1980, 1, 1, zeitpunkt.Hour, zeitpunkt.Minute, zeitpunkt.Second); }
        }

        /// <summary>
        /// Maximum der Messungen
        /// </summary>
        public DateTime datumMessungenMaximum
        {
            get { return _datumMessungenMaximum; }
            set { _datumMessungenMaximum = value; }
        }

        /// <summary>
        /// Minimum der Messungen
        /// </summary>
        public DateTime datumMessungenMinimum
        {
            get { return _datumMessungenMinimum; }
            set { _datumMessungenMinimum = value; }
        }
        #endregion Eigenschaften

        // ***************************************
        //          Nur zur Anzeige erstellte Felder
        // ***************************************

        [KopierenNichtErlaubt]
        public override string bezeichnungTabelle
        {
            get { return _bezeichnungTabelle; }
        }

        /// <summary>
        /// Gibt an, ob die Untersuchungsdaten von Verlaufsdaten (z.B. Größe) abhänging sind
        /// </summary>
        [KopierenNichtErlaubt]
        public override bool istVonVerlaufAbhaenging
        {
            get { return true; }
        }

       
        [KopierenNichtErlaubt]
        public override string xmlAlias
        {
            get
            {
                return BEZEICHNUNGXMLALIAS;
            }
        }

        #region Konstruktoren
        public CGMEinzelmessung() : base() { }
        public CGMEinzelmessung(int patnummer, DateTime untersuchungsdatum) :base()
        {
            this.patnummer = patnummer;
            this.untersuchungsdatum = untersuchungsdatum;
        }
        #endregion

        /// <summary>
        /// Returns a predicate for filtering progress records, for example with Where, that keeps
        /// records whose examination date lies in the widened window. The range is read when the
        /// predicate runs, not when it is created.
        /// </summary>
        public Func<Verlauf, bool> pruefungVerlaufPasstZuZeitraum()
        {
            return x => passenMesswerteZuUntersuchungsdatum(x.untersuchungsdatum);
        }

        /// <summary>
        /// Maximum und Minimum der Messungen feststellen
        /// </summary>
        private void setzeDatumswerte()
        {
            // An empty list leaves the previous range unchanged; on a new object both values stay
            // DateTime.MinValue. Both values are day starts: readings on day 3 at 23:50 and day 10
            // at 08:00 give minimum day 3 00:00 and maximum day 10 00:00.
            if(listeMesswerte.Count > 0)
            {
                datumMessungenMaximum = listeMesswerte.Max(x => x.zeitpunkt.Date);
                datumMessungenMinimum = listeMesswerte.Min(x => x.zeitpunkt.Date);
            }
        }

        /// <summary>
        /// Accepts dates from 30 days before the first measurement day to 30 days after the last,
        /// both ends inclusive. For readings on days 10 to 20 the window runs from day -20 00:00 to
        /// day 50 00:00, so a date later on day 50 falls outside. A range must have been computed
        /// first: with the minimum still DateTime.MinValue, AddDays(-30) throws.
        /// </summary>
        public bool passenMesswerteZuUntersuchungsdatum(DateTime untersuchungsdatum)
        {
            DateTime datumMaximum = datumMessungenMaximum.AddDays(30);
            DateTime datumMinimum = datumMessungenMinimum.AddDays(-30);

            return untersuchungsdatum >= datumMinimum && untersuchungsdatum <= datumMaximum;
        }

        /// <summary>
        /// Standardwerte der Klasse setzen
        /// </summary>
        protected override void setzeStandardwerte()
        {

        }
        #region Prüfungen
        /// <summary>
        /// Only the list decides; the container's single-reading fields are not consulted.
        /// </summary>
        public override bool pruefeObDatenEingetragen()
        {
            return listeMesswerte.Count > 0;
        }
        #endregion
        #region Datenbankmethoden
        public static CGMEinzelmessung ladeDatensatz(int patientenNummer, DateTime datum)
        {
            return ladeDatensatz(patientenNummer, datum, string.Empty);
        }
        /// <summary>
        /// Builds a container instead of loading a single row: "ladecgmsprofil" supplies all
        /// readings of the patient and date from verzeichnis. listeMesswerte is assigned first in
        /// the initializer, so the day range is computed there. datumOriginal and
        /// untersuchungsdatum both receive datum.
        /// </summary>
        public static CGMEinzelmessung ladeDatensatz(int patientenNummer, DateTime datum, string verzeichnis)
        {
            return new CGMEinzelmessung()
            {
                listeMesswerte = DatenbehaelterUntersuchungsdaten.ladeDatensatzListe<CGMEinzelmessungListe, CGMEinzelmessung>(patientenNummer, datum, string.Empty, verzeichnis, string.Empty, "ladecgmsprofil"),
                patnummer = patientenNummer,
                datumOriginal = datum,
                untersuchungsdatum = datum,
            };
        }

        /// <summary>
        /// Lädt die aktuellen Messwerte abhänging von Untersuchungsdatum und Anzahl Tage
        /// </summary>
        /// <param name="stamm">Stammdaten</param>
        /// <param name="datum">Datum Untersuchung</param>
        /// <param name="anzahlTage">Anzahl der Tage abhängig vom Datum der Untersuchung</param>
        /// <returns></returns>
        public static CGMEinzelmessung ladeDatensatz(Stamm stamm, DateTime datum, int anzahlTage)
        {
            // The day count reaches "ladewertecgmsaktuell" as text in sonstige1. This method
            // assigns only listeMesswerte to the returned container and sets neither its patient
            // number nor its examination date.
            CGMEinzelmessung cgmMessung = new CGMEinzelmessung();
            DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung> dbDaten = new DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung>();
            dbDaten.vfpFunktion = "ladewertecgmsaktuell";
            dbDaten.patient = stamm.patnummer;
            dbDaten.termin = datum;
            dbDaten.tabelle = CGMEinzelmessung._bezeichnungTabelle;
            dbDaten.xmlDatenVertrag = CGMEinzelmessung.BEZEICHNUNGXMLALIAS;
            dbDaten.sonstige1 = anzahlTage.ToString();
            cgmMessung.listeMesswerte = dbDaten.ladeListe();

            return cgmMessung;
        }

        /// <summary>
        /// Daten aus einem Datenstrom laden und die Standardwerte setzen
        /// </summary>
        /// <param name="sensorStream">Datenstrom</param>
        /// <param name="signatur">Signatur</param>
        /// <param name="patNummer">PatientenNummer</param>
        /// <param name="untersuchungsdatum">Datum der Untersuchung</param>
        /// <returns>Liste der umgewandelten Messwerte</returns>
        public static CGMEinzelmessungListe ladeDaten(MemoryStream sensorStream, Signatur signatur, int patNummer, DateTime untersuchungsdatum)
        {
            DatenbehaelterStream<CGMEinzelmessungListe, CGMEinzelmessung> dbDaten = new DatenbehaelterStream<CGMEinzelmessungListe, CGMEinzelmessung>();
            dbDaten.datenStromUebergabe = sensorStream;
            dbDaten.signatur = signatur;
            CGMEinzelmessungListe listeCGMWerteCSV = dbDaten.ladeListe();
            // A null result is replaced by an empty list, so callers always receive a list and
            // setzeStandardwerte has an object to work on.
            if (listeCGMWerteCSV == null)
            {
                listeCGMWerteCSV = new CGMEinzelmessungListe();
            }

            // Untersuchungsdatum der einzelnen Messwerte setzen
            listeCGMWerteCSV.setzeStandardwerte(untersuchungsdatum);

            return listeCGMWerteCSV;
        }

        /// <summary>
        /// Lädt die Werte aus dem VFP-Server, um aus einer Datei über drag und drop-Ereignis die Messwerte nicht zuerst in die Datei speichern zu müssen
        /// </summary>
        /// <param name="xml">xml-Daten der Messwerte</param>
        /// <param name="patientenNummer">Patientennummer</param>
        /// <param name="untersuchungsdatum">Untersuchungsdatum</param>
        /// <returns></returns>
        public static List<string> ladeDatenAlsXml(string xml, int patientenNummer, DateTime untersuchungsdatum)
        {
            // The result has a fixed order: index 0 holds the converted readings as XML and index
            // 1 the task text built by the same container. Callers must therefore read the two
            // strings by position.
            List<String> listeXML = new List<string>();
            CGMEinzelmessungListe listeCGMWerteCSV;
            DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung> dbDaten = new DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung>();
            dbDaten.xmlErgebnis = xml;
            dbDaten.patient = patientenNummer;
            dbDaten.vfpFunktion = "speicherecgmmesswert";
            dbDaten.xmlDatenVertrag = CGMEinzelmessung.BEZEICHNUNGXMLALIAS;
            listeCGMWerteCSV = dbDaten.ladeListeDirekt();
            listeCGMWerteCSV.setzeStandardwerte(untersuchungsdatum);
            listeXML.Add(dbDaten.konvertiereListeZuXml(listeCGMWerteCSV));
            listeXML.Add(dbDaten.erstelleFoxProAufgabenText());
            return listeXML;
        }

        /// <summary>
        /// Ladet die CGM-Einzelmessungen der aktuellen Untersuchungsdaten von unterschiedlichen Einzelsensoren?
        /// </summary>
        /// <param name="datum">Datum der Untersuchung</param>
        /// <param name="stamm">Stammdatensatz</param>
        /// <returns>Liste der Messwerte für DAten-aktuell</returns>
        public static CGMEinzelmessungListe ladeCGMEinzelmessungen(DateTime datum, Stamm stamm)
        {
            // Loads a 30-day window and passes it through kombiniereMesswerte with the same 30
            // days, which filters it again and sorts it by timestamp. With only one list, nothing
            // is merged.
            List<CGMEinzelmessungListe> listeDaten = new List<CGMEinzelmessungListe>();
            listeDaten.Add(ladeDatensatz(stamm, datum, 30).listeMesswerte);
            return kombiniereMesswerte(datum, 30, listeDaten);
        }

        public static bool istDatensatzVorhanden(int patNum, DateTime datum)
        {
            return DatenbehaelterUntersuchungsdaten.istDatensatzVorhanden<CGMEinzelmessungListe, CGMEinzelmessung>(patNum, datum);
        }

        /// <summary>
        /// Speichert den Datensatz über die Liste in die DBF-Datei
        /// </summary>
        /// <param name="messwert">Datensatz</param>
        public static void speichereDatensatz(CGMEinzelmessung messwert)
        {
            //Datensätze zuerst löschen
            loescheDatensatz(messwert.patnummer, messwert.untersuchungsdatum);

            // Only listeMesswerte is handed to the save call; the container's own single-reading
            // fields are not written.
            DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung> dbDaten = new DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung>();
            dbDaten.vfpFunktion = "speicherecgmmesswert";
            dbDaten.xmlDatenVertrag = CGMEinzelmessung.BEZEICHNUNGXMLALIAS;
            dbDaten.patient = messwert.patnummer;
            dbDaten.tabelle = CGMEinzelmessung._bezeichnungTabelle;
            dbDaten.speichereDatensatz(messwert.listeMesswerte);
        }

        public static void aendereUntersuchungsdatum(CGMEinzelmessung datensatz)
        {
            DatenbehaelterUntersuchungsdaten.aendereUntersuchungsdatum<CGMEinzelmessungListe, CGMEinzelmessung>(datensatz);
        }

        /// <summary>
        /// löscht CGMEinzelmessung eines Datums
        /// </summary>
        /// <param name="patNummer">Patientennummer</param>
        /// <param name="untersuchungsdatum"></param>
        public static void loescheDatensatz(int patNummer, DateTime untersuchungsdatum)
        {
            DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung> eingabe = new DatenbehaelterDBF<CGMEinzelmessungListe, CGMEinzelmessung>();
            eingabe.vfpFunktion = "datensatzloeschen";
            eingabe.xmlDatenVertrag = CGMEinzelmessung.BEZEICHNUNGXMLALIAS;
            eingabe.tabelle = CGMEinzelmessung._bezeichnungTabelle;
            eingabe.patient = patNummer;
            eingabe.termin = untersuchungsdatum;
            // Matches the rows by patient number and the date column named by
            // BEZEICHNUNGFELDAUFDAT. sonstige1 receives the text "True" produced by
            // true.ToString().
            eingabe.bezeichnungDatum = CGMEinzelmessung.BEZEICHNUNGFELDAUFDAT;
            eingabe.sonstige1 = true.ToString();
            eingabe.loescheDatensatz();
        }
        #endregion Datenbankmethoden

        /// <summary>
        /// Kombiniert die Messwerte der Listen innerhalb der Anzahl Tage vor dem Referenzdatum, nach Zeitpunkt sortiert
        /// </summary>
        /// <param name="datumReferenz"></param>
        /// <param name="anzahlTage"></param>
        /// <param name="liste"></param>
        /// <returns></returns>
        public static CGMEinzelmessungListe kombiniereMesswerte(DateTime datumReferenz, int anzahlTage, List<CGMEinzelmessungListe> liste)
        {
            // Readings that appear in several input lists are not deduplicated, and each one is
            // added once per list that contains it.
            var messwertkombiniert = new CGMEinzelmessungListe();
            var listeVorhanden = new List<CGMEinzelmessung>();

            foreach (var obj in liste)
            {
                // A reading is kept when the reference minus its timestamp is at most anzahlTage
                // days. There is no lower bound, so readings after the reference, with a negative
                // difference, are always kept. With the reference at day 30 12:00 and 30 days, a
                // reading at day 0 18:00 (29.75 days) stays and one at day 0 06:00 (30.25 days) is
                // dropped.
                listeVorhanden.AddRange(obj.Where(x => (datumReferenz - x.zeitpunkt).TotalDays <= anzahlTage).ToList());
            }

            // OrderBy is a stable sort, so readings with equal timestamps keep the order in which
            // their lists were passed.
            messwertkombiniert.AddRange(listeVorhanden.OrderBy(x => x.zeitpunkt));
            return messwertkombiniert;
        }
    }
}
