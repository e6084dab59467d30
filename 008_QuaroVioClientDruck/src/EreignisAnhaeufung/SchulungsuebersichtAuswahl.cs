/*
 * Prints a training overview with a letterhead for each training record of a patient, with the
 * layout built in code. ladeDaten loads the trainings and sets one printout per training. ladeVm
 * builds the view model for one training, with its position and the total, and stores it in
 * _aktvm. baueSeitenauf stacks the letterhead and a series of sections bound to that view model.
 * The programmes section and the remarks are added only when the view model calls for them.
 * ladeEinstellungen supplies the header height from the stored settings.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Interfaces;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Kopfzeilen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Schulungsuebersicht;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.Strukturen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Logik für die Seitenauswahl der Seite der Schulungsübersicht.
    /// </summary>
    public class SchulungsuebersichtAuswahl : DruckAuwahlEigenerSeitenaufbauBriefkopfBasis
    {
        #region Felder
        /// <summary>
        /// Viewmodel für den aktuellen Call.
        /// </summary>
        private VmDruckSchulungsUebersicht _aktvm;

        /// <summary>
        /// Feld für die Schulungsliste.
        /// </summary>
        private SchulungListe _lstSchulungen;

        /// <summary>
        /// Konstante für den Berichtstemplatespfad.
        /// </summary>
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.Schulungsuebersicht.xaml";

        /// <summary>
        /// Konstante für den Namen des Events im Drucken-Auswahlfenster.
        /// </summary>
        private const string DRUCKAUSGABE = "wbSchulungsuebersicht";
        #endregion Felder

        #region Eigenschaften
        /// <summary>
        /// Eigenschaft für die Schulungsliste.
        /// </summary>
        public SchulungListe lstSchulungen
        {
            get { return _lstSchulungen; }
            set { _lstSchulungen = value; }
        }
        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Konstruktor zum initialisieren eigener Werte.
        /// </summary>
        public SchulungsuebersichtAuswahl()
        {
            patientenbezogen = true;
            // Trainings are not combined; ladeDaten sets one appointment per training record.
            termineZusammengefasst = false;

            lstBericht.Add(BERICHT);

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            artAusgabe = AuflistungenAusgaben.artAusgaben.schulungsuebersicht;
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

            ArztbriefBriefkopf briefkopfAktuell = new ArztbriefBriefkopf();
            briefkopfAktuell.VerticalAlignment = VerticalAlignment.Top;
            // The letterhead is loaded again here, not taken from _aktvm.briefkopf.
            briefkopfAktuell.kopf = _briefkopf.ladeBriefkopf();

            //Damit die Textboxen Inhalte erhalten, um damit starten zu können, müssen die Binding(s) händisch aktualisiert werden.
            briefkopfAktuell.cntBriefkopf.GetBindingExpression(ContentControl.ContentProperty).UpdateTarget();

            // The control is added to the grid after the binding update, and sized after that.
            neuerGrid.Children.Add(briefkopfAktuell);
            AusgabeIndivduellGesamtListe.GroesseSetzen(briefkopfAktuell);

            return neuerGrid;
        }

        /// <summary>
        /// Funktion zum hinzufügen eines Elements.
        /// </summary>
        /// <param name="element">UserControl.</param>
        private void fuegeElementHinzu(UserControlBasisSchulungsuebersicht element)
        {
            // Each section binds to the current view model, so ladeVm must have run first.
            // Sections are appended in the order of the calls.
            element.DataContext = _aktvm;
            _listeElemente.ElementDazu(element);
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

        public override void ladeDaten(int patientIndex)
        {
            // Loads the trainings by patient number, replacing any earlier patient's list.
            lstSchulungen = Schulung.ladeSchulungenUebersicht(patienten[patientIndex].stamm.patnummer);

            // For example, 2 trainings give anzahlTermine 2, and ladeVm with index 1 then sets
            // seite 2 and seiten 2.
            anzahlTermine = lstSchulungen.Count;
        }

        public override VmDruckBasis ladeVm(int patient, int index)
        {
            // seite and seiten count trainings, not pages. index is a zero-based position in
            // lstSchulungen.
            VmDruckSchulungsUebersicht vm = new VmDruckSchulungsUebersicht(lstSchulungen[index])
            {
                patient = patienten[patient],
                seite = index + 1,
                seiten = anzahlTermine,
                briefkopf = _briefkopf.ladeBriefkopf()
            };
            // Stored for baueSeitenauf and fuegeElementHinzu, which both read it.
            _aktvm = vm;
            return vm;
        }

        /// <summary>
        /// Funktion zum aufbauen der Seiten.
        /// </summary>
        public override List<PageContent> baueSeitenauf()
        {
            // Only the footer height is passed. ErstelleKopfzeile returns null here, and the
            // letterhead is placed as the first content element instead.
            _listeElemente = ErstelleListeElemente(BerechneHoeheFusszeileSeitenangabe());

            // The letterhead goes in first, ahead of every section.
            _listeElemente.ElementDazu(erstelleBriefkopfGrid());

            //Element zum Eintragen des Schulungszeitraums.
            fuegeElementHinzu(new SchulungInfo());

            //Element zum Eintragen, wer wo und bei wem geschult wurde.
            fuegeElementHinzu(new SchulungGeschultWurde());

            //Element mit den durchgeführten Schulungsarten.
            fuegeElementHinzu(new SchulungArt());

            //Element mit den Dauer der Schulungen.
            fuegeElementHinzu(new SchulungDauer());

            // The programmes section is skipped when istSWEETZentrum is true. The sections before
            // and after it are added in every case.
            if (!_aktvm.istSWEETZentrum)
            {
                //Element mit den teilgenommenen Programmen, nur bei RENLENIX.
                fuegeElementHinzu(new SchulungProgramme());
            }

            //Element der teilgenommenen Inhalte.
            fuegeElementHinzu(new SchulungInhalte());

            //Bemerkungen falls vorhanden.
            if (!string.IsNullOrEmpty(_aktvm.schulung.bemerkungen))
            {
                //Element für die Bemerkungen Überschrift.
                fuegeElementHinzu(new SchulungBemerkungUeberschrift());

                //Element für die Bemerkungen.
                SchulungBemerkungInhalt bemerkung = new SchulungBemerkungInhalt(_aktvm.schulung.bemerkungen);

                // Unlike the sections above, this goes through fuegeBemerkungHinzu with its text
                // block, and no DataContext is set on it here.
                fuegeBemerkungHinzu(bemerkung, bemerkung.txtblckBemerkung);
            }

            // Runs once, after all elements are in the list.
            _listeElemente.pruefungen();

            // The current view model is handed on to the page contents.
            return ErstelleListeSeiteninhalt(_aktvm);
        }

        public override void aufraeumarbeiten()
        {

        }

        public override void ladeEinstellungen()
        {
            // The header height is stored in the settings as a value with a unit and converted by
            // wandleAbstandUm.
            Diction einstellungen = Diction.ladeDaten(false);

            _hoeheKopfzeile = wandleAbstandUm(einstellungen.hoeheKopfzeileMitEinheit);
        }

        public override string holeDateiName(int patient, int index)
        {
            // The training date names the file; when schulungsdatum is null, the examination date
            // is used instead.
            return ErstelleDateinamePatient(patienten[patient], lstSchulungen[index].schulungsdatum ?? lstSchulungen[index].untersuchungsdatum);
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
            // No repeated header is drawn, because the letterhead element stands at the top of the
            // list.
            return null;
        }

        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            // The base helper builds a footer with page numbering, matching the
            // BerechneHoeheFusszeileSeitenangabe height used in baueSeitenauf.
            return ErstelleFusszeileSeitenangabe(zaehler);
        }
        #endregion Überschreibungen
    }
}
