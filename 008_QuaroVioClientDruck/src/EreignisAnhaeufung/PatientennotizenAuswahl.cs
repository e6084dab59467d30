/*
 * Prints all notes of a patient as one document whose pages are built in code rather than taken
 * from a fixed report. ladeDaten loads or reuses the note list and drops empty notes. ladeVm
 * stores the current view model in _aktvm. baueSeitenauf then places a heading and a text element
 * for each note below a header. ladeUeberschrift and ErstelleFusszeile read _aktvm, so ladeVm must
 * run before the page build.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Interfaces;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.Strukturen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Logik für die Seitenauswahl der Seite für die Patientennotizen.
    /// </summary>
    public class PatientennotizenAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        #region Felder
        /// <summary>
        /// Viewmodel für den aktuellen Call.
        /// </summary>
        private VmDruckPatientennotizen _aktvm;

        /// <summary>
        /// Feld für die Patientennotizenliste.
        /// </summary>
        private NotizenListe _lstNotizen;

        /// <summary>
        /// Konstante für den Berichtstemplatespfad.
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Patientennotizen.xaml";

        /// <summary>
        /// Konstante für den Namen des Events im Drucken-Auswahlfenster.
        /// </summary>
        private const string DRUCKAUSGABE = "wbPatientennotizen";
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Eigenschaft für die Patientennotizenliste.
        /// </summary>
        public NotizenListe lstNotizen
        {
            get { return _lstNotizen; }
            set { _lstNotizen = value; }
        }
        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Konstruktor zum initialisieren eigener Werte.
        /// </summary>
        public PatientennotizenAuswahl()
        {
            patientenbezogen = true;
            eigenerSeitenAufbau = true;

            // Notes are not tied to appointments, so ladeDaten reports at most one appointment and
            // all notes go into a single printout.
            termineZusammengefasst = true;

            lstBericht.Add(BERICHT);

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            artAusgabe = AuflistungenAusgaben.artAusgaben.patientennotizen;
            anzahlAusdruck = 1;

            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;
        }
        #endregion Konstruktoren

        #region private Funktionen
        /// <summary>
        /// Funktion zum laden der Überschrift.
        /// </summary>
        private PatientennotizenUeberschrift ladeUeberschrift()
        {
            // Needs _aktvm set by ladeVm, because the header takes the current patient's master
            // data from it.
            PatientennotizenUeberschrift patientennotizenUeberschrift = new PatientennotizenUeberschrift { stamm = _aktvm.patient.stamm };
            // Only the left and right margins are replaced, with 68.03 and 75. The top and bottom
            // margins of the control are kept.
            patientennotizenUeberschrift.Margin = new Thickness(68.03, patientennotizenUeberschrift.Margin.Top, 75, patientennotizenUeberschrift.Margin.Bottom);
            // Sizing runs after the margin change, so it sees the new margins.
            AusgabeIndivduellGesamtListe.GroesseSetzen(patientennotizenUeberschrift);
            return patientennotizenUeberschrift;
        }
        #endregion private Funktionen

        #region Basisfunktionen
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        public override void ladeDaten(int patientIndex)
        {
            //Wenn keine Liste gegeben ist oder die Patientennotizenliste aus der Patientenauswahl stammt.
            if (lstNotizen == null || patientIndex >= 1)
            {
                // Index 0 with a preset list keeps that list. Any other index, or no list yet,
                // reloads the notes by patient number and replaces the previous list.
                lstNotizen = Notizen.ladeNotizenListe(patienten[patientIndex].stamm.patnummer);
            }
            //Entfernt leere Patientennotizen.
            lstNotizen.entferneLeereNotizen();

            //Wenn Notizen vorhanden sind soll ein Termin zum drucken vorhanden sein. 
            anzahlTermine = lstNotizen.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// Both parameters are ignored, and the single report path is returned for every call.
        /// </summary>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }

        public override VmDruckBasis ladeVm(int indexPatient, int indexTermin)
        {
            // Only the patient is set here; the notes are read from lstNotizen in baueSeitenauf.
            VmDruckPatientennotizen vm = new VmDruckPatientennotizen()
            {
                patient = patienten[indexPatient]
            };
            // Kept for ladeUeberschrift and ErstelleFusszeile, which read it during the page
            // build.
            _aktvm = vm;
            return vm;
        }

        public override List<PageContent> baueSeitenauf()
        {
            // The header is built first because ErstelleListeElemente needs its height, including
            // the margin, to work out the room left for content.
            _kopfzeile = ladeUeberschrift();

            // The footer height is measured on a throwaway ArztbriefFuss; the footers that are
            // placed come from ErstelleFusszeile.
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeile(new ArztbriefFuss()), _kopfzeile.berechneHoeheMitMargin());

            //Für jede Notiz der Patientennotizenliste.
            foreach (Notizen notiz in lstNotizen)
            {
                //Überschriftenelement.
                PatientennotizenZwischenueberschrift ueberschrift = new PatientennotizenZwischenueberschrift(notiz);
                AusgabeIndivduellGesamtListe.GroesseSetzen(ueberschrift);

                // The heading is added unconditionally, before its note text.
                _listeElemente.ElementDazu(ueberschrift);

                //Element für die Notizen.
                PatientennotizenElement element = new PatientennotizenElement(notiz.notiz)
                {
                    Margin = new Thickness(0, 0, 15, 0)
                };
                AusgabeIndivduellGesamtListe.GroesseSetzen(element);

                // fuegeInhaltHinzu is given the note's text block. When it returns false, the
                // element is removed again, while the heading added above stays in the list.
                if (!fuegeInhaltHinzu(element, element.txtblckNotiz, element.GetType()))
                {
                    _listeElemente.ElementWeg(element);
                }
            }

            // Runs once, after all notes are placed and before the page contents are produced.
            _listeElemente.pruefungen();

            // No view model is passed here, unlike the letter printouts, which pass _aktvm.
            return ErstelleListeSeiteninhalt(null);
        }

        public override void aufraeumarbeiten()
        {

        }

        public override void ladeEinstellungen()
        {
        }

        public override string holeDateiName(int patient, int index)
        {
            // The name comes from the patient alone, with no date, matching the single combined
            // printout.
            return ErstelleDateinamePatient(patienten[patient]);
        }
        #endregion Basisfunktionen

        #region Worddruck Basisfunktionen
        public override void ladeWordVorlage()
        {
        }

        public override void speichereGedruckteBriefe()
        {

        }
        #endregion Worddruck Basisfunktionen

        #region Überschreibungen
        protected override UserControl ErstelleKopfzeile()
        {
            // Builds a new header control on every call instead of returning _kopfzeile, since a
            // WPF element can have only one parent.
            return ladeUeberschrift();
        }

        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            ArztbriefFuss fuss = new ArztbriefFuss();

            // zaehler is zero-based, so zaehler 0 prints page 1.
            fuss.seite = zaehler + 1;
            // The total is taken from _listeElemente.Count; for example, zaehler 1 with a count of
            // 3 gives seite 2 and seiten 3.
            fuss.seiten = _listeElemente.Count;
            fuss.st = _aktvm.patient.stamm;
            return fuss;
        }
        #endregion Überschreibungen
    }
}
