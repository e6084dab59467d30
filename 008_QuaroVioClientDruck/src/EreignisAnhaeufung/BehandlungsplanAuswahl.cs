using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheiten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Die Klasse zum Erstellen der Behandlungspläne
    /// </summary>
    [SuppressMessage("ReSharper", "CommentTypo")]
    public class BehandlungsplanAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        /// <summary>
        /// Holds the view model from the most recent ladeVm call. baueSeitenauf reads it, so ladeVm
        /// must run for an index before the pages for that index are built.
        /// </summary>
        private VmDruckBehandlungsplan _aktvm;
        /// <summary>
        /// One entry per appointment that has a recommended insulin therapy. The index passed to
        /// ladeBerichte, ladeVm and holeDateiName refers to this list, not to the patient's
        /// druckListe.
        /// </summary>
        private List<BasisInsulinTherapieListe> _therapieListe;
        private BasisInsulinTherapie _insulinTherapie;
        private const string DRUCKAUSGABE = "wbBehandlungsplan";
        private const string DRUCKAUSGABEBASALRATE = "wbBasalrate";

        #region Eigenschaften

        public List<BasisInsulinTherapieListe> therapieListe
        {
            get => _therapieListe;
            set => _therapieListe = value;
        }

        public BasisInsulinTherapie insulinTherapie
        {
            get => _insulinTherapie;
            set => _insulinTherapie = value;
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor der Klasse
        /// </summary>
        public BehandlungsplanAuswahl()
        {
            patientenbezogen = true;

            eigenerSeitenAufbau = false;

            termineZusammengefasst = false;

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            artAusgabe = AuflistungenAusgaben.artAusgaben.behandlungsplan;

            seitenBreite = 793;
            seitenHoehe = 1122;

            ausrichtung = PageOrientation.Portrait;

            // This is the last assignment of the flag in the constructor, so true is the value
            // that takes effect.
            eigenerSeitenAufbau = true;
        }

        #endregion

        #region getter/Setter

        /// <summary>
        /// Rückgabe der Anzahl der Ausdrucke
        /// </summary>
        /// <returns>Anzahl der Ausdrucke</returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Laden der Insulintherapien zu den ausgewählten Terminen des Patienten
        /// </summary>
        /// <param name="patientIndex">Der Index des Patienten</param>
        public override void ladeDaten(int patientIndex)
        {
            Patient patient = patienten[patientIndex];
            // Rebuilt on every call so that therapies of a previously loaded patient do not remain
            // in the list.
            therapieListe = new List<BasisInsulinTherapieListe>();
            foreach (Termin termin in patient.druckListe)
            {
                Verlauf verlauf = Verlauf.ladeDatensatz(patient.stamm, termin.untersuchungsDatum, termin.art,
                    termin.signatur);
                // Appointments whose recommended therapy is "keine" are skipped. The list can
                // therefore be shorter than druckListe, and it can be empty.
                if (verlauf.artInsulintherapieEmpfohlen != AuflistungenInsulinTherapie.artInsulinTherapie.keine)
                {
                    therapieListe.Add(
                        BasisInsulinTherapie.ladeDatenInsulintherapieFuerAusgabe(patient.stamm, verlauf, true));
                }
            }

            // For example, 5 selected appointments of which 2 have no recommended therapy give 3
            // printouts.
            anzahlTermine = therapieListe.Count;
        }

        /// <summary>
        /// Rückgabe der Berichtdateien
        /// </summary>
        /// <param name="patient">Der Index des Patienten</param>
        /// <param name="index">Index des Termins</param>
        /// <returns>Liste mit der Information der Berichtsdateien</returns>
        public override List<string> ladeBerichte(int patient, int index)
        {
            // If the therapy list for this index is empty, the result holds one null entry instead
            // of throwing.
            return new List<string> { therapieListe[index].FirstOrDefault()?.berichtsdatei() };
        }

        /// <summary>
        /// Rückgabe des ViewModels
        /// </summary>
        /// <param name="patient">Der Patient</param>
        /// <param name="index">Zähler für die Schleife</param>
        /// <returns>ViewModel zur Weiterverarbeitung</returns>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            // Expects therapieListe[index] to contain at least one therapy. The date of the first
            // therapy selects both the unit definition and the nutrition unit.
            VmDruckBehandlungsplan vm = new VmDruckBehandlungsplan
            {
                patient = patienten[patient],
                listeTherapie = therapieListe[index]
            };

            // Einheitendefinition setzen
            vm.definitionEinheiten =
                ((EinheitendefinitionListe)System.Windows.Application.Current.Properties[
                    AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition]).passendeEinheitendefinition(
                    vm.listeTherapie.FirstOrDefault().untersuchungsdatum);
            // Loaded once per appointment and copied to every therapy below, so all pages of one
            // appointment use the same unit.
            vm.einheitErnaehrung = Einheit.ladeEinheit("Einheiten.Einheit_be",
                Einzelwert.ladeEinzelwert(
                    patienten[patient].stamm.patnummer,
                    vm.listeTherapie.FirstOrDefault().untersuchungsdatum, "einh_be", "verlauf").wert);

            foreach (BasisInsulinTherapie therapie in vm.listeTherapie)
            {
                therapie.ernaehrungseinheit = vm.einheitErnaehrung;
            }


            // Kept so baueSeitenauf can build pages from the same patient and therapies.
            _aktvm = vm;

            return vm;
        }

        /// <summary>
        /// Erstellt den Seiteninhalt
        /// </summary>
        /// <returns>Liste von PageContent</returns>
        [SuppressMessage("ReSharper", "LocalizableElement",
            Justification = "Drucken ist für Textausgaben ohne Lokalisierung")]
        public override List<PageContent> baueSeitenauf()
        {
            List<PageContent> seiten = new List<PageContent>();

            // One page per therapy. Each page gets its own view model that carries only that
            // therapy, plus the shared patient and unit settings.
            foreach (var therapie in _aktvm.listeTherapie)
            {
                VmDruckBehandlungsplan vm = new VmDruckBehandlungsplan
                {
                    patient = _aktvm.patient,
                    insulinTherapie = therapie,
                    definitionEinheiten = _aktvm.definitionEinheiten,
                    einheitErnaehrung = _aktvm.einheitErnaehrung
                };

                // The report template comes from each therapy, so pages of one printout can use
                // different layouts.
                FixedPage seite = Bericht.holeBericht(therapie.berichtsdatei());
                seite.DataContext = vm;
                // Forces the template to the page size set in the constructor.
                seite.Height = seitenHoehe;
                seite.Width = seitenBreite;
                PageContent pgc = new PageContent();
                ((System.Windows.Markup.IAddChild)pgc).AddChild(seite);
                seiten.Add(pgc);
                // The same PageContent goes into the returned list and into the document.
                dokument.Pages.Add(pgc);
            }

            return seiten;
        }

        #endregion

        #region Aufbauen der Ausgabe

        #region Überschreibungen aus der Basisklasse

        /// <summary>
        /// Räumarbeiten wie das Schließen der Dateien
        /// </summary>
        public override void aufraeumarbeiten()
        {
        }

        /// <summary>
        /// Laden der Einstellungen
        /// </summary>
        public override void ladeEinstellungen()
        {
        }

        #endregion

        #region Überschreibungen der Basisklasse DruckAuswahlBasis

        /// <summary>
        /// Erstellt den Dateinamen für den Druckbericht
        /// </summary>
        /// <param name="patient">Der auszudruckende Patient</param>
        /// <param name="index">Die die Segmente des Ausdrucks</param>
        /// <returns>Dateiname für den Ausdruck</returns>
        [SuppressMessage("ReSharper", "LocalizableElement",
            Justification = "Drucken ist für Textausgaben ohne Lokalisierung")]
        public override string holeDateiName(int patient, int index)
        {
            // Uses the date of the first therapy, so it has the same non-empty requirement as
            // ladeVm.
            return ErstelleDateinamePatient(patienten[patient], therapieListe[index].FirstOrDefault().untersuchungsdatum);
        }

        #region Word-Verarbeietung

        /// <summary>
        /// Laden der Wordvorlage
        /// </summary>
        public override void ladeWordVorlage()
        {
            // wird nicht verwendet.
        }

        /// <summary>
        /// Setzt die Überschriften wenn dieDruckausgabe in eine CVS-Datei
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void setzeUeberschriftenCSV()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Erstellt eine CSV-Datei für den Ausdruck
        /// </summary>
        /// <param name="patient">Aktueller Patient</param>
        /// <param name="index">Zähler der Anzahl Termine</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void erstelleCSV(int patient, int index)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Erstellen des Serienbriefes
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override string erstelleWordSerienbrief()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Speichern des Word-Dokumentes
        /// </summary>
        public override void speichereGedruckteBriefe()
        {
            // wird nicht verwendet.
        }

        /// <summary>
        /// Setzen der Selektion im Word-Dokument auf die Wordvorlage
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override bool setzeWordDatei(object wordDatei)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Schließt das Word-Objekt
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void schliesseWord()
        {
            throw new System.NotImplementedException();
        }

        #endregion

        #endregion

        #region Überschreibungen der Basisklasse DruckAuswahlEigenerSeitenaufbauBasis

        /// <summary>
        /// Erstellt den Kopf der Ausgabe
        /// </summary>
        /// <returns>UserControl des Kopfes</returns>
        protected override UserControl ErstelleKopfzeile()
        {
            // This printout has no header.
            return null;
        }

        /// <summary>
        /// Erstellt den Fuß der Ausgabe
        /// </summary>
        /// <param name="zaehler">aktuelle Seite</param>
        /// <returns>Userontrol des Fußes</returns>
        protected override UserControlBasisFuss ErstelleFusszeile(int zaehler)
        {
            return ErstelleFusszeileSeitenangabe(zaehler);
        }

        #endregion

        #endregion
    }
}
