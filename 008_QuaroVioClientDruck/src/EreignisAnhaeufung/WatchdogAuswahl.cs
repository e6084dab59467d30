using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Statics;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Fenster.Dialoge;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen;
using QuaroVio.Daten.Datenstrukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse für den genauen Ausdruck des Watchdogs
    /// </summary>
    public class WatchdogAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        #region private Variablen
        /// <summary>
        /// privater ViewModel
        /// </summary>
        private VmDruckWatchdog _aktvm;

        /// <summary>
        /// private Konstante für Bericht
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Watchdog.xaml";

        /// <summary>
        /// private Konstante für die DruckAusgabe
        /// </summary>
        private const string DRUCKAUSGABE = "wbWatchdog";
        #endregion 

        #region public Funktionen
        /// <summary>
        /// Konstruktor
        /// </summary>
        public WatchdogAuswahl()
        {
            // Not tied to single patients: all patients go into one printout with a shared page
            // layout.
            patientenbezogen = false;
            // With its own page layout, pages come from baueSeitenauf, not from per-patient report
            // passes.
            eigenerSeitenAufbau = true;
            lstBericht.Add(BERICHT);
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);
            // Portrait A4 in device-independent units, the reverse of the landscape reports.
            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;
        }

        /// <summary>
        /// Funktion, um Anzahl Ausdrucke pro Auswahl zu holen
        /// </summary>
        /// <returns></returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Funktion, um Patientendaten für den passenden Patienten aus der Datenbank zu holen
        /// </summary>
        /// <param name="patient"></param>
        public override void ladeDaten(int patientIndex)
        {
            // No data is loaded per patient; the patient objects already in the list are used as
            // they are in baueSeitenauf.
            anzahlTermine = 1;
        }

        /// <summary>
        /// Funktion, um Liste der passenden Berichten je nach Patient und Termin zurückzugeben
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }

        /// <summary>
        /// Funktion, um den ViewModel vom Druck je nach Patient und Termin zu bestimmen
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="index"></param>
        public override VmDruckBasis ladeVm(int patientIndex, int index)
        {
            VmDruckWatchdog vm = new VmDruckWatchdog();
            // The last created view model is kept in _aktvm.
            _aktvm = vm;
            return vm;
        }
        #endregion


        #region public Funktion für WPF-Ausdruck über SpecialPrintControl

        /// <summary>
        /// Funktion, um die Seiten aufzubauen
        /// </summary>
        public override List<PageContent> baueSeitenauf()
        {
            // The footer height is measured first so the elements can be split into pages leaving
            // room for it on each page.
            double hoeheFusszeile = BerechneHoeheFusszeile(new WatchdogFuss());
            _listeElemente = ErstelleListeElemente(hoeheFusszeile);
            WatchdogUeberschrift watchdogUeberschrift = new WatchdogUeberschrift();
            watchdogUeberschrift.ueberschrift = SprachDateien.ladeZeichenKetten("wbWatchdogUeberpruefungAllePatienten");
            // The heading goes in before the patients so it lands at the top of the first page.
            _listeElemente.ElementDazu(watchdogUeberschrift);
            // One element per patient, in list order; the paging splits them across as many pages
            // as needed.
            foreach (Patient patient in patienten)
            {
                WatchdogPatient watchdogPat = new WatchdogPatient();
                watchdogPat.patient = patient;
                _listeElemente.ElementDazu(watchdogPat);
            }
            return ErstelleListeSeiteninhalt();
        }

        /// <summary>
        /// Funktion für Aufräumarbeiten vor dem Druck
        /// </summary>
        public override void aufraeumarbeiten()
        {

        }
        #endregion


        #region public Funktion für Word-Ausdruck über SpecialPrintControl

        /// <summary>
        /// Funktion, um Einstellungen für Word-Ausdruck zu laden
        /// </summary>
        public override void ladeEinstellungen()
        {

        }

        /// <summary>
        /// Funktion, um den DateiName zu bestimmen – wird bei Word- und CSV-Ausdruck benötigt
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override string holeDateiName(int patient, int index)
        {
            return ErstelleDateinameDatum();
        }

        /// <summary>
        /// Funktion, um Wordvorlage zu laden
        /// </summary>
        public override void ladeWordVorlage()
        {
            //nicht notwendig
        }

        /// <summary>
        /// Funktion, um gedruckte Briefe zu speichern
        /// </summary>
        public override void speichereGedruckteBriefe()
        {

        }
        #endregion

        #region public Funktionen

        /// <summary>
        /// Funktion, um die Patientenzahl zu prüfen
        /// </summary>
        public override bool pruefePatientenzahl()
        {
            // Always accepts the patient count, so any number of patients, even none, reaches the
            // printout.
            return true;
        }
        #endregion


        #region private Funktionen
        
        /// <summary>
        /// Funktion, um Kopfzeile zu erstellen
        /// </summary>
        /// <returns></returns>
        protected override UserControl ErstelleKopfzeile()
        {
            // No header on these pages; null stands for no header control.
            return null;
        }

        /// <summary>
        /// Funktion, um Fußzeile zu erstellen
        /// </summary>
        /// <returns></returns>
        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            WatchdogFuss fuss = new WatchdogFuss();
            fuss.version = version;
            // The counter starts at zero, while printed page numbers start at one.
            fuss.seite = zaehler + 1;
            // The total page count is taken from the count of _listeElemente.
            fuss.seiten = _listeElemente.Count;
            return fuss;
        }
        #endregion
    }
}
