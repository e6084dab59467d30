/*
 * Prints one form letter per selected patient from a given template and salutation, with the
 * layout built in code. The caller sets serienbriefvorlage and anrede. ladeEinstellungen reads the
 * address alignment and header height from the settings. ladeDaten reloads the patient's master
 * data and sets one printout. ladeVm resolves placeholders in the salutation against that data and
 * keeps the view model in _aktvm for baueSeitenauf and the footer. baueSeitenauf stacks the
 * address block, the salutation and the letter body. It returns null when the out-of-memory flag
 * is set.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Interfaces;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Kopfzeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.Strukturen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Logik für die Seitenauswahl der Seite der Serienbriefe.
    /// </summary>
    public class SerienbriefAuswahl : DruckAuwahlEigenerSeitenaufbauBriefkopfBasis
    {
        #region Felder
        /// <summary>
        /// Viewmodel für den aktuellen Call.
        /// </summary>
        private VmDruckSerienbrief _aktvm;

        /// <summary>
        /// Feld für den string der Ausrichtung Adresse aus den Einstellungen.
        /// </summary>
        private string _ausrichtungAdresse;

        /// <summary>
        /// Feld für die gegebene Serienbriefvorlage.
        /// </summary>
        private Serienbriefvorlage _serienbriefvorlage;

        /// <summary>
        /// Feld für die Anrede aus den Optionen des Patientenauswahlfensters.
        /// </summary>
        private string _anrede;

        /// <summary>
        /// Konstante für den Berichtstemplatespfad.
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Serienbrief.xaml";

        /// <summary>
        /// Konstante für den Namen des Events im Drucken-Auswahlfenster.
        /// </summary>
        private const string DRUCKAUSGABE = "wbSerienbrief";
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Eigenschaft für die gegebene Serienbriefvorlage.
        /// </summary>
        public Serienbriefvorlage serienbriefvorlage
        {
            get { return _serienbriefvorlage; }
            set { _serienbriefvorlage = value; }
        }

        /// <summary>
        /// Eigenschaft für die Anrede aus den Optionen des Patientenauswahlfensters.
        /// </summary>
        public string anrede
        {
            get { return _anrede; }
            set { _anrede = value; }
        }
        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Konstruktor zum initialisieren eigener Werte.
        /// </summary>
        public SerienbriefAuswahl()
        {
            patientenbezogen = true;
            termineZusammengefasst = false;

            lstBericht.Add(BERICHT);

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            artAusgabe = AuflistungenAusgaben.artAusgaben.serienbrief;
            anzahlAusdruck = 1;

            seitenBreite = 793;
            seitenHoehe = 1122;
            ausrichtung = PageOrientation.Portrait;
        }
        #endregion Konstruktoren

        #region private Funktionen
        /// <summary>
        /// Funktion zum erstellen des Briefkopfgrids.
        /// </summary>
        private Grid erstelleBriefkopfGrid()
        {
            Grid neuerGrid = new Grid();
            neuerGrid.Name = "briefkopfGrid";

            SerienbriefBriefKopfAdresse briefkopfAktuell = new SerienbriefBriefKopfAdresse();
            // The address block binds to _aktvm, so ladeVm must have run first.
            briefkopfAktuell.DataContext = _aktvm;

            AusgabeIndivduellGesamtListe.GroesseSetzen(briefkopfAktuell);
            neuerGrid.Children.Add(briefkopfAktuell);

            return neuerGrid;
        }

        /// <summary>
        /// Funktion zum ersetzen und erstellen der gegebenen Anrede.
        /// </summary>
        /// <returns>Formatierte Anrede.</returns>
        private string erstelleAnrede(string anredeRoh, Stamm stamm)
        {
            // A null stamm or an empty raw salutation is returned unchanged, so null stays null.
            if (stamm == null || string.IsNullOrEmpty(anredeRoh))
            {
                return anredeRoh;
            }
            else
            {
                // Replacements chain: each SerienbriefAnrede works on the text the previous one
                // returned, so later entries see earlier substitutions.
                string anrede = anredeRoh;

                //Für jede Anrede.
                foreach (SerienbriefAnrede sbAnrede in SerienbriefAnrede.ladeListe())
                {
                    //Ersetze die dynamischen Platzhalter.
                    anrede = sbAnrede.ersetze(anrede, stamm);
                }
                return anrede;
            }
        }
        #endregion private Funktionen

        #region Basisfunktionen
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }

        /// <summary>
        /// Funktion zum setzen der seitenwerte.
        /// </summary>
        public override void ladeDaten(int patientIndex)
        {
            Patient pat = patienten[patientIndex];
            // The master data is reloaded by patient number and written back into the patient
            // object, so the address and salutation use the reloaded data. The entry in patienten
            // is changed in place.
            pat.stamm = Stamm.ladePatient(pat.stamm.patnummer);

            // Exactly one letter per patient.
            anzahlTermine = 1;
        }

        public override VmDruckBasis ladeVm(int patient, int index)
        {

            // empfaenger is the master data reloaded in ladeDaten. seiten is fixed at 1, while the
            // footer counts _listeElemente instead.
            VmDruckSerienbrief vm = new VmDruckSerienbrief(serienbriefvorlage)
            {
                patient = patienten[patient],
                ausrichtungAdresse = _ausrichtungAdresse,
                empfaenger = patienten[patient].stamm,
                anrede = erstelleAnrede(anrede, patienten[patient].stamm),
                seite = index + 1,
                seiten = 1,
                briefkopf = _briefkopf.ladeBriefkopf()
            };
            _aktvm = vm;
            return vm;
        }

        /// <summary>
        /// Funktion zum aufbauen der Seiten.
        /// </summary>
        public override List<PageContent> baueSeitenauf()
        {
            // The footer height is measured on a throwaway SerienbriefFuss. No header height is
            // passed, since ErstelleKopfzeile returns null.
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeile(new SerienbriefFuss()));

            //Element für Adresse und briefkopf.
            _listeElemente.ElementDazu(erstelleBriefkopfGrid());

            //Anrede dazu.
            SerienbriefInhalt anred = new SerienbriefInhalt()
            {
                text = _aktvm.anrede

            };
            // The salutation is appended as one element, without going through fuegeInhaltHinzu.
            AusgabeIndivduellGesamtListe.GroesseSetzen(anred);
            _listeElemente.ElementDazu(anred);

            // The body width is fixed at 793 − 68.03 − 75 = 649.97.
            SerienbriefInhalt serienbrief = new SerienbriefInhalt()
            {
                text = serienbriefvorlage.inhalt,
                Width = seitenBreite - 68.03 - 75
            };

            // Sized before it is handed to fuegeInhaltHinzu.
            AusgabeIndivduellGesamtListe.GroesseSetzen(serienbrief);

            //Damit keine Überschneidung der Seiten zustande kommt, wird hier die kleinste Gruppe gebildet.
            if (!fuegeInhaltHinzu(serienbrief, serienbrief.txtblckInhalt, serienbrief.GetType()))
            {
                // When the body cannot be added, it is removed again, and only the address and
                // salutation remain.
                _listeElemente.ElementWeg(serienbrief);
            }

            // The base-class flag is read after fuegeInhaltHinzu. When it is set, the checks are
            // skipped and the caller gets null instead of a list.
            if (_ausnahmeOutOfMemory)
            {
                return null;
            }

            // Runs only when no out-of-memory condition was flagged.
            _listeElemente.pruefungen();

            return ErstelleListeSeiteninhalt(_aktvm);
        }

        public override void aufraeumarbeiten()
        {

        }

        public override void ladeEinstellungen()
        {
            Diction einstellungen = Diction.ladeDaten(false);

            // The stored alignment is converted to its short designation for the view model.
            _ausrichtungAdresse = Ausrichtung.holeBezeichnungKurzAusrichtungAdresse(einstellungen.ausrichtungAdresse);

            _hoeheKopfzeile = wandleAbstandUm(einstellungen.hoeheKopfzeileMitEinheit);
        }

        public override string holeDateiName(int patient, int index)
        {
            // The file name uses the template's designation together with the patient data, so
            // letters from one template share that part of the name.
            return ErstelleDateinamePatient(patienten[patient], serienbriefvorlage.bezeichnungSerienbrief);
        }
        #endregion Basisfunktionen

        #region Worddruck Basisfunktionen
        public override void ladeWordVorlage()
        {
        }

        public override void speichereGedruckteBriefe()
        {

        }
        #endregion Worddruck Briefbasisfunktionen

        #region Überschreibungen
        protected override UserControl ErstelleKopfzeile()
        {
            // The address and letterhead are the first content element, so no repeated header is
            // drawn.
            return null;
        }

        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            SerienbriefFuss fuss = new SerienbriefFuss();

            // zaehler is zero-based, and the total is the count of _listeElemente; for example,
            // zaehler 0 with 2 entries gives page 1 of 2.
            fuss.seite = zaehler + 1;
            fuss.seiten = _listeElemente.Count;
            fuss.st = _aktvm.patient.stamm;
            return fuss;
        }
        #endregion Überschreibungen
    }
}
