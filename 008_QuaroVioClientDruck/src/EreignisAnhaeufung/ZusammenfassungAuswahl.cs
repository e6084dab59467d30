using System.Collections.Generic;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Daten.Allgemein.Strukturen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using System.Windows.Documents;
using System.Windows.Controls;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using System;
using System.Printing;
using System.Windows;
using QuaroVio.Client.Allgemein.Statics;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;
using QuaroVio.Client.Berichte.Funktionen;
using QuaroVio.Client.Druck.BasisKlassen;
using zusammenfassungWeitere = QuaroVio.Allgemein.Auflistungen.AuflistungenZusammenfassung.zusammenfassungWeitere;
using zusammenfassungArtAusgabe = QuaroVio.Allgemein.Auflistungen.AuflistungenZusammenfassung.zusammenfassungArtAusgabe;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Klasse für den genauen Ausdruck des Zusammenfassungsberichts
    /// </summary>
    public class ZusammenfassungAuswahl : DruckAuswahlBasis
    {
        #region private Variablen
        /// <summary>
        /// privater Wert für die Anzahl Seiten der Datenliste vom Profil
        /// </summary>
        private int _anzahlSeitenDatenProfil;

        /// <summary>
        /// privater Wert für die Anzahl Seiten der Listen der weiteren Parameter
        /// </summary>
        private int _anzahlSeitenDatenWeitere;

        /// <summary>
        /// private Liste für die einzelnen Felder der Zusammenfassung, die ausgegeben werden sollen
        /// </summary>
        private ZusammenfassungFeldVFPListe _lstFelderZusammenfassung;

        /// <summary>
        /// private Liste für die einzelnen Überschriften der Zusammenfassung
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUeberschriften;

        /// <summary>
        /// private Liste für die einzelnen Überschriften der Zusammenfassung U-Albumin
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUeberschriftenUalbumin;

        /// <summary>
        /// private Liste für die einzelnen Überschriften der Zusammenfassung Augenuntersuchung
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUeberschriftenAugenuntersuchung;

        /// <summary>
        /// private Liste für die einzelnen Überschriften der Zusammenfassung Langzeit-Blutdruck
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUeberschriftenLangzeitBlutdruck;

        /// <summary>
        /// private Liste für die einzelnen Überschriften der Zusammenfassung Messgeräte-Prüfung
        /// </summary>
        private ZusammenfassungUeberschriftListe _listeUberschriftenMessgeraetPruefung;

        /// <summary>
        /// private Liste für die einzelnen Daten der Zusammenfassung
        /// </summary>
        private ZusammenfassungElementListeListe _listeDaten;

        /// <summary>
        /// private Liste für die einzelnen Daten der Zusammenfassung U-Albumin
        /// </summary>
        private ZusammenfassungElementListeListe _listeUalbumin;

        /// <summary>
        /// private Liste für die einzelnen Daten der Zusammenfassung Augenuntersuchung
        /// </summary>
        private ZusammenfassungElementListeListe _listeAugenuntersuchung;

        /// <summary>
        /// private Liste für die einzelnen Daten der Zusammenfassung Langzeit-Blutdruck
        /// </summary>
        private ZusammenfassungElementListeListe _listeLangzeitBlutdruck;

        /// <summary>
        /// private Liste für die einzelnen Daten der Zusammenfassung Messgeräte-Prüfung
        /// </summary>
        private ZusammenfassungElementListeListe _listeMessgeraetPruefung;

        /// <summary>
        /// privater ViewModel
        /// </summary>
        private VmDruckZusammenfassung _aktvm;
        /// <summary>
        /// private Konstante für Bericht
        /// </summary>
        private const string BERICHT =  "QuaroVio.Client.Berichte.BerichtDateien.Zusammenfassung.xaml";

        /// <summary>
        /// private Konstante für Bericht für die Weere
        /// </summary>
        private const string BERICHTWEITERE =  "QuaroVio.Client.Berichte.BerichtDateien.ZusammenfassungWeitere.xaml";


        /// <summary>
        /// private Konstante für die DruckAusgabe'
        /// </summary>
        private const string DRUCKAUSGABE = "wbZusammenfassung";


        #endregion

        #region public Eigenschaften
        /// <summary>
        /// Eigenschaft für struktZusammenfassung - müssen in Baustein gesetzt werden
        /// </summary>
        public struktZusammenfassung strZusammen { get; set; }
        #endregion

        #region public Funktionen
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ZusammenfassungAuswahl()
        {
            // Printed per patient, with the patient's pages treated as one combined set.
            patientenbezogen = true;
            termineZusammengefasst = true;
            eigenerSeitenAufbau = false;
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);
            seitenBreite = 1122;
            seitenHoehe = 793;
            ausrichtung = PageOrientation.Landscape;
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
        public override void ladeDaten(int patient)
        {
            // The patient master data is reloaded by patient number before the summary, so chronic
            // diagnoses and header rules see current values.
            patienten[patient].stamm = Stamm.ladePatient(patienten[patient].stamm.patnummer);
            patienten[patient].stamm.chronischeDiagnosen = Diagnose.ladeDiagnosen(patienten[patient].stamm, "");
            // Some column headings depend on the patient's master data; they are rebuilt only when
            // the field list reports that they changed, otherwise the headings from
            // ladeEinstellungen are kept.
            if (_lstFelderZusammenfassung.setzeUeberschriftenStammdatenabhaengig(patienten[patient].stamm))
            {
                _listeUeberschriften = ZusammenfassungUeberschrift.ladeUeberschriften(strZusammen, _lstFelderZusammenfassung);
            }            
            _listeDaten = ZusammenfassungElement.ladeDatenZusammenfassungProfil(patienten[patient].stamm, _listeUeberschriften, strZusammen, _lstFelderZusammenfassung);
            _listeUalbumin = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patienten[patient].stamm, zusammenfassungWeitere.urinalbumin, _listeUeberschriftenUalbumin, strZusammen);
            _listeAugenuntersuchung = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patienten[patient].stamm, zusammenfassungWeitere.augenuntersuchung, _listeUeberschriftenAugenuntersuchung, strZusammen);
            _listeLangzeitBlutdruck = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patienten[patient].stamm, zusammenfassungWeitere.langzeitblutdruck, _listeUeberschriftenLangzeitBlutdruck, strZusammen);
            _listeMessgeraetPruefung = ZusammenfassungElement.ladeDatenZusammenfassungWeitere(patienten[patient].stamm, zusammenfassungWeitere.messgeraetpruefung, _listeUberschriftenMessgeraetPruefung, strZusammen);
            // Manifestation output puts everything on a single page; otherwise the page count
            // follows the data length.
            if (strZusammen.artAusgabe == zusammenfassungArtAusgabe.manifestation)
            {
                anzahlTermine = 1;
            }
            else
            {
                // 34 rows per page. Integer division plus one: 33 rows give 1 page, 34 rows give
                // 2, and an empty list still gives 1 page.
                _anzahlSeitenDatenProfil = (_listeDaten.Count / 34) + 1;
                // The additional lists are printed side by side, so the longest of them sets their
                // page count; starting at 1 keeps the count from resting on empty lists.
                int anzahl = 1;
                anzahl = Math.Max(anzahl, _listeUalbumin.Count);
                anzahl = Math.Max(anzahl, _listeAugenuntersuchung.Count);
                anzahl = Math.Max(anzahl, _listeLangzeitBlutdruck.Count);
                anzahl = Math.Max(anzahl, _listeMessgeraetPruefung.Count);

                _anzahlSeitenDatenWeitere = (anzahl / 34) + 1;
                // Profile pages come first and the additional-list pages follow; e.g. 40 profile
                // rows and at most 10 additional rows give 2 + 1 = 3 pages.
                anzahlTermine = _anzahlSeitenDatenProfil + _anzahlSeitenDatenWeitere;
            }
        }

        /// <summary>
        /// Funktion, um Liste der passenden Berichten je nach Patient und Termin zurückzugeben
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override List<string> ladeBerichte(int patient, int index)
        {
            string bericht = string.Empty;
            if (strZusammen.artAusgabe == zusammenfassungArtAusgabe.manifestation)
            {
                bericht = BERICHT;
            }
            else
            {
                // Page indexes below the profile page count show the profile report; the rest show
                // the report for the additional lists.
                if (index < _anzahlSeitenDatenProfil)
                {
                    bericht = BERICHT;
                }
                else
                {
                    bericht = BERICHTWEITERE;
                }
            }
            return new List<string>() { bericht };
        }

        /// <summary>
        /// Funktion, um den ViewModel vom Druck je nach Patient und Termin zu bestimmen
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="index"></param>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            VmDruckZusammenfassung vm = new VmDruckZusammenfassung();
            vm.patient = patienten[patient];
            vm.listeUeberschriften = _listeUeberschriften;
            // A patient without a confirmed chronic diagnosis gets an empty text instead of a
            // null.
            vm.textAusgabeAktuellsteChronischeDiagnose = patienten[patient].stamm.chronischeDiagnosen.ladeAktuellsteGesicherteDiagnose()?.erstelleTextArztbrief() ?? string.Empty;
            vm.zusammenfassungProfil = ZusammenfassungProfil.ladeProfil(strZusammen.profil);
            if (strZusammen.artAusgabe == zusammenfassungArtAusgabe.manifestation)
            {                
                // Zero page numbers go with the single-page manifestation output.
                vm.seite = 0;
                vm.gesamtSeiten = 0;
                vm.sichtbarkeitWeitere = Visibility.Visible;
                vm.sichtbarkeitManifestation = Visibility.Visible;
                vm.listeDaten = _listeDaten;
                vm.listeUeberschriftenUalbumin = _listeUeberschriftenUalbumin;
                vm.listeUalbumin = _listeUalbumin;
                vm.listeUeberschriftenAugenuntersuchung = _listeUeberschriftenAugenuntersuchung;
                vm.listeAugenuntersuchung = _listeAugenuntersuchung;
                vm.listeUeberschriftenLangzeitBlutdruck = _listeUeberschriftenLangzeitBlutdruck;
                vm.listeLangzeitBlutdruck = _listeLangzeitBlutdruck;
                vm.listeUeberschriftenMessgeraetPruefung = _listeUberschriftenMessgeraetPruefung;
                vm.listeMessgeraetPruefung = _listeMessgeraetPruefung;
            }
            else
            {
                // Page numbers shown start at one; the total is the page count computed in
                // ladeDaten.
                vm.seite = index + 1;
                vm.gesamtSeiten = anzahlTermine;
                vm.sichtbarkeitWeitere = Visibility.Collapsed;
                if (index < _anzahlSeitenDatenProfil)
                {
                    // The manifestation block is only visible on the first profile page; Hidden
                    // instead of Collapsed on later pages keeps its space, so the table stays in
                    // the same place on every page.
                    if (index == 0)
                    {
                        vm.sichtbarkeitManifestation = Visibility.Visible;
                    }
                    else
                    {
                        vm.sichtbarkeitManifestation = Visibility.Hidden;
                    }
                    // Each page gets only its own slice of the rows, chosen by page index.
                    vm.listeDaten = _listeDaten.ladeUnterListe(index);
                }
                else
                {
                    // The additional lists count their pages from zero again, right after the last
                    // profile page.
                    int indexWeitere = index - _anzahlSeitenDatenProfil;
                    vm.listeUeberschriftenUalbumin = _listeUeberschriftenUalbumin;
                    vm.listeUalbumin = _listeUalbumin.ladeUnterListe(indexWeitere);
                    vm.listeUeberschriftenAugenuntersuchung = _listeUeberschriftenAugenuntersuchung;
                    vm.listeAugenuntersuchung = _listeAugenuntersuchung.ladeUnterListe(indexWeitere);
                    vm.listeUeberschriftenLangzeitBlutdruck = _listeUeberschriftenLangzeitBlutdruck;
                    vm.listeLangzeitBlutdruck = _listeLangzeitBlutdruck.ladeUnterListe(indexWeitere);
                    vm.listeUeberschriftenMessgeraetPruefung = _listeUberschriftenMessgeraetPruefung;
                    vm.listeMessgeraetPruefung = _listeMessgeraetPruefung.ladeUnterListe(indexWeitere);
                }
            }
            // Kept so holeDateiName can read the profile name; the file name therefore follows the
            // last built view model.
            _aktvm = vm;
            return vm;
        }
        #endregion

        #region public Funktion für WPF-Ausdruck über SpecialPrintControl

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
            // Field order matters: the date field is added before sorting so it gets its place by
            // position, and headings are built from the sorted list.
            _lstFelderZusammenfassung = ZusammenfassungFeldVFP.ladeFelder(strZusammen.profil);
            _lstFelderZusammenfassung.fuegeDatumHinzu();
            _lstFelderZusammenfassung.sortierePosition();
            // These headings serve as the default; ladeDaten may replace them per patient.
            _listeUeberschriften = ZusammenfassungUeberschrift.ladeUeberschriften(strZusammen, _lstFelderZusammenfassung);
            _listeUeberschriftenUalbumin = ZusammenfassungUeberschrift.ladeUberschriftenWeitere(zusammenfassungWeitere.urinalbumin);
            _listeUeberschriftenAugenuntersuchung = ZusammenfassungUeberschrift.ladeUberschriftenWeitere(zusammenfassungWeitere.augenuntersuchung);
            _listeUeberschriftenLangzeitBlutdruck = ZusammenfassungUeberschrift.ladeUberschriftenWeitere(zusammenfassungWeitere.langzeitblutdruck);
            _listeUberschriftenMessgeraetPruefung = ZusammenfassungUeberschrift.ladeUberschriftenWeitere(zusammenfassungWeitere.messgeraetpruefung);
        }

        /// <summary>
        /// Funktion, um den DateiName zu bestimmen – wird bei Word- und CSV-Ausdruck benötigt
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="termin"></param>
        /// <returns></returns>
        public override string holeDateiName(int patient, int index)
        {
            // Depends on ladeVm having run before, since _aktvm is only set there.
            return ErstelleDateinamePatient(patienten[patient], _aktvm.zusammenfassungProfil.nameProfil);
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
    }
}
