using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Documents;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Funktionen.Word;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Konstanten;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    /// <summary>
    /// Basis einer Druckauswahl: die Auswahl wird über den Event-Aggregator an das Ausgabemodul
    /// (VmAusgaben) gegeben, das mit ihr die Daten lädt, die Berichte aufbaut und druckt oder speichert.
    /// </summary>
    public abstract partial class DruckAuswahlBasis
    {
        #region Variablen

        private PatientListe _patienten = new PatientListe();
        private List<string> _lstBericht = new List<string>();
        private bool _ausgabeUeberWord;

        /// <summary>
        /// Die Druckausgabe hat einen Briefkopf (erste Seite mit eigenem Rand oben)
        /// </summary>
        protected bool _hatBriefkopf;

        /// <summary>
        /// Die Seite, die gerade aufgebaut wird
        /// </summary>
        protected FixedPage seite;

        #endregion Variablen

        #region Eigenschaften

        /// <summary>
        /// Die Patienten, für die gedruckt wird
        /// </summary>
        public PatientListe patienten
        {
            get { return _patienten; }
            set { _patienten = value; }
        }

        /// <summary>
        /// Mit Vorschau (sonst wird sofort gedruckt)
        /// </summary>
        public bool vorschau { get; set; }

        /// <summary>
        /// Anzahl der Ausdrucke, die der Druckdialog vorgibt
        /// </summary>
        public int anzahlAusdruck { get; set; }

        /// <summary>
        /// Anzahl der Termine des zuletzt geladenen Patienten (von ladeDaten gesetzt)
        /// </summary>
        public int anzahlTermine { get; set; }

        /// <summary>
        /// Ausgabe über Word; gilt nur, wenn die Formularart die Ausgabe über Word zulässt
        /// </summary>
        public bool ausgabeUeberWord
        {
            get { return _ausgabeUeberWord && ausgabeUeberWordMoeglich(); }
            set { _ausgabeUeberWord = value; }
        }

        /// <summary>
        /// Die Wordvorlage der Ausgabe über Word
        /// </summary>
        public Wordvorlagen wordVorlage { get; set; }

        /// <summary>
        /// Das Word-Dokument der Ausgabe über Word (Serienbrief)
        /// </summary>
        public WordSerienbrief wordArztbrief { get; set; }

        /// <summary>
        /// Jeder Patient erhält einen eigenen Bericht
        /// </summary>
        public bool patientenbezogen { get; set; }

        /// <summary>
        /// Die Seiten werden von baueSeitenauf aufgebaut statt aus den Berichtsdateien geladen
        /// </summary>
        public bool eigenerSeitenAufbau { get; set; }

        /// <summary>
        /// Die Termine eines Patienten werden in einer Datei zusammengefasst
        /// </summary>
        public bool termineZusammengefasst { get; set; }

        /// <summary>
        /// Bezeichnung der Druckausgabe (Name des Druckauftrags, Teil der Dateinamen)
        /// </summary>
        public string druckausgabe { get; set; }

        /// <summary>
        /// Art der Ausgabe
        /// </summary>
        public AuflistungenAusgaben.artAusgaben artAusgabe { get; set; }

        /// <summary>
        /// Seitenbreite in Logical Pixels
        /// </summary>
        public double seitenBreite { get; set; }

        /// <summary>
        /// Seitenhöhe in Logical Pixels
        /// </summary>
        public double seitenHoehe { get; set; }

        /// <summary>
        /// Ausrichtung der Seiten
        /// </summary>
        public PageOrientation ausrichtung { get; set; }

        /// <summary>
        /// Die Namen der Berichtsdateien (Ressourcen aus QuaroVio.Client.Berichte)
        /// </summary>
        public List<string> lstBericht
        {
            get { return _lstBericht; }
            set { _lstBericht = value; }
        }

        /// <summary>
        /// Das Dokument, das die Seiten aller Berichte aufnimmt
        /// </summary>
        public FixedDocument dokument { get; set; }

        /// <summary>
        /// Die geladenen Seiten des aktuellen Berichts
        /// </summary>
        public List<FixedPage> seiten { get; set; }

        /// <summary>
        /// Versionsnummer des Clients
        /// </summary>
        public string version
        {
            get { return SystemInformationen.holeClientVersion(); }
        }

        /// <summary>
        /// Die Anzahl der Ausdrucke wird in der Druckauswahl angezeigt
        /// </summary>
        public virtual bool AnzahlAusdruckeAnzeigenUeberDruckauswahl
        {
            get { return true; }
        }

        #endregion Eigenschaften

        #region abstrakte Methoden

        public abstract void ladeEinstellungen();
        public abstract void ladeDaten(int patientIndex);
        public abstract List<string> ladeBerichte(int patient, int index);
        public abstract VmDruckBasis ladeVm(int patient, int index);
        public abstract int holeAnzahlAusdruck();
        public abstract string holeDateiName(int patient, int index);
        public abstract void aufraeumarbeiten();
        public abstract void ladeWordVorlage();
        public abstract void speichereGedruckteBriefe();

        #endregion abstrakte Methoden

        #region virtuelle Methoden

        /// <summary>
        /// Baut die Seiten bei eigenem Seitenaufbau auf
        /// </summary>
        public virtual List<PageContent> baueSeitenauf()
        {
            return null;
        }

        public virtual void setzeUeberschriftenCSV()
        {
        }

        public virtual void erstelleCSV(int patient, int index)
        {
        }

        /// <summary>
        /// Erstellt den Serienbrief und gibt den Pfad der Word-Datei zurück
        /// </summary>
        public virtual string erstelleWordSerienbrief()
        {
            return string.Empty;
        }

        /// <summary>
        /// Setzt das im Browser geladene Word-Dokument
        /// </summary>
        public virtual bool setzeWordDatei(object wordDatei)
        {
            return true;
        }

        public virtual void schliesseWord()
        {
        }

        /// <summary>
        /// Gibt an, ob für diese Formularart die Ausgabe über Word möglich ist
        /// </summary>
        protected virtual bool ausgabeUeberWordMoeglich()
        {
            return false;
        }

        /// <summary>
        /// Gedruckt wird nur, wenn mindestens ein Patient gewählt ist
        /// </summary>
        public virtual bool pruefePatientenzahl()
        {
            return patienten.Count > 0;
        }

        public virtual double holeBreite()
        {
            return seitenBreite;
        }

        public virtual double holeHoehe()
        {
            return seitenHoehe;
        }

        public virtual PageOrientation holeAusrichtung()
        {
            return ausrichtung;
        }

        /// <summary>
        /// Der automatische Drucker ist der Standarddrucker
        /// </summary>
        /// <exception cref="DruckerAuswahlAusnahme">kein Standarddrucker vorhanden</exception>
        public virtual PrintQueue holeDrucker()
        {
            try
            {
                PrintQueue drucker = LocalPrintServer.GetDefaultPrintQueue();
                if (drucker != null)
                {
                    return drucker;
                }
            }
            catch (PrintQueueException)
            {
            }
            throw new DruckerAuswahlAusnahme(SprachDateien.ladeZeichenKetten(Benachrichtigung.MELDUNGKEINDRUCKERAUSGEWAEHLT),
                SprachDateien.ladeZeichenKetten(Benachrichtigung.MELDUNGKEINDRUCKERAUSGEWAEHLTTITEL));
        }

        #endregion virtuelle Methoden

        #region Dateinamen

        protected string ErstelleDateinamePatient(Patient patient)
        {
            return ErstelleDateinamePatient(patient, null, DateTime.Today);
        }

        protected string ErstelleDateinamePatient(Patient patient, string zusatz)
        {
            return ErstelleDateinamePatient(patient, zusatz, DateTime.Today);
        }

        protected string ErstelleDateinamePatient(Patient patient, DateTime? datum)
        {
            return ErstelleDateinamePatient(patient, null, datum);
        }

        /// <summary>
        /// Dateiname nach dem in den Systemeinstellungen gewählten Schema (Art der Ausgabe, Name,
        /// Vorname, Patientennummer extern, Datum); der Zusatz wird an die Art der Ausgabe angehängt
        /// </summary>
        protected string ErstelleDateinamePatient(Patient patient, string zusatz, DateTime? datum)
        {
            SchemaDateinameBenennungExport schema = Diction.ladeDaten(false).ExportSchemaDateiname;
            schema.SetzeAngaben(druckausgabe, patient.stamm.nachname, patient.stamm.vorname,
                patient.stamm.kisPatientennummer, datum ?? DateTime.Today, zusatz);
            return schema.ErstelleDateiname();
        }

        /// <summary>
        /// Dateiname aus Druckausgabe und Tagesdatum (Ausgaben ohne Patientenbezug)
        /// </summary>
        protected string ErstelleDateinameDatum()
        {
            return ErstelleDateiname(druckausgabe, DateTime.Today.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Dateiname aus Druckausgabe, Tagesdatum und Version des Clients
        /// </summary>
        protected string ErstelleDateinameDatumVersion()
        {
            return ErstelleDateiname(druckausgabe, DateTime.Today.ToString("yyyyMMdd"), version);
        }

        private static string ErstelleDateiname(params string[] bestandteile)
        {
            List<string> liste = new List<string>();
            foreach (string bestandteil in bestandteile)
            {
                if (!string.IsNullOrEmpty(bestandteil))
                {
                    liste.Add(bestandteil);
                }
            }
            string name = string.Join("-", liste);
            return string.Join("_", name.Split(System.IO.Path.GetInvalidFileNameChars()));
        }

        #endregion Dateinamen
    }
}
