using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.TextFormatierung;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Dokumentationsart;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.DDGAnerkennung;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Die Klasse zum Erstellen der Behandlungsstatistik für die DDG-Anerkennung
    /// </summary>
    [SuppressMessage("ReSharper", "CommentTypo")]
    public class DDGAnerkennungStatistikAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        /// <summary>
        /// Set by ladeVm and used as the DataContext of the overview. ladeVm therefore has to run
        /// before baueSeitenauf.
        /// </summary>
        private VmDruckDDGAnerkennungStatistik _aktvm;
        private DDGStatistikListe _statistikListe;
        private const string DRUCKAUSGABE = "wbDDGStatistik";
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.DDGStatistik.xaml";

        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor der Klasse
        /// </summary>
        public DDGAnerkennungStatistikAuswahl()
        {
            // The statistic is not built per patient, so there is a single printout.
            patientenbezogen = false;

            // ladeBerichte returns this same list instance.
            lstBericht.Add(BERICHT);

            eigenerSeitenAufbau = true;

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            seitenHoehe = 1122;
            seitenBreite = 793;

            ausrichtung = PageOrientation.Portrait;
        }

        #endregion

        #region getter/Setter

        public DDGStatistikListe statistikListe
        {
            get => _statistikListe;
            set => _statistikListe = value;
        }

        /// <summary>
        /// Rückgabe der Anzahl der Ausdrucke
        /// </summary>
        /// <returns>Anzahl der Ausdrucke</returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        #endregion

        #region Aufbauen der Ausgabe

        #region Überschreibungen der Basisklasse

        /// <summary>
        /// Räumarbeiten wie das Schließen der Dateien
        /// </summary>
        public override void aufraeumarbeiten()
        {
        }

        public override List<PageContent> baueSeitenauf()
        {
            // The footer height is measured before the element list is created, and it is passed
            // on together with the page height.
            var hoeheFusszeile = BerechneHoeheFusszeileDDG(new FusszeileSeitenangabe());
            // Created anew on each call, so elements from an earlier build are not carried over.
            _listeElemente =
                new Strukturen.AusgabeIndivduellGesamtListe(seitenHoehe, hoeheFusszeile,
                    typeof(DDGStatistikTabellenueberschrift));

            // Überschrift der einzelnen Patienten
            DDGUeberschrift ueberschrift;
            ueberschrift = new DDGUeberschrift
            {
                ueberschrift = SprachDateien.ladeZeichenKetten("wbPatientenBehandlungsstatistik")
            };
            // Elements appear in the order they are added: heading, overview, table heading, then
            // one row per entry.
            _listeElemente.ElementDazu(ueberschrift);

            // Übersicht des Patienten
            DDGUebersicht uebersicht;
            uebersicht = new DDGUebersicht
            {
                DataContext = _aktvm
            };
            _listeElemente.ElementDazu(uebersicht);

            // Überschrift des Tabellenblockes
            DDGStatistikTabellenueberschrift tabellenueberschrift = new DDGStatistikTabellenueberschrift();
            _listeElemente.ElementDazu(tabellenueberschrift);

            // Alle Werte angeben
            foreach (DDGStatistik eintrag in statistikListe)
            {
                DDGStatistikWert eintragAusgeben;
                eintragAusgeben = new DDGStatistikWert
                {
                    statistik = eintrag
                };
                DDGStatistikWert eintragAusgebenBerechne;
                // This second instance only takes the label text so it can be split into pieces.
                // It is never added to the page list; only the pieces end up in the visible row.
                eintragAusgebenBerechne = new DDGStatistikWert(true)
                {
                    blckTmp = { Text = eintrag.bezeichnung }
                };
                eintragAusgeben.beschriftung
                    .AddRange(Formatierung.teileTextAuf(eintragAusgebenBerechne.blckTmp, eintragAusgebenBerechne));
                _listeElemente.ElementDazu(eintragAusgeben);
            }

            // Splits the collected elements into pages.
            return ErstelleListeSeiteninhalt();
        }

        /// <summary>
        /// Rückgabe der Berichtdateien
        /// </summary>
        /// <param name="patient">Der Index des Patienten</param>
        /// <param name="index">Index des Termins</param>
        /// <returns>Liste mit der Information der Berichtsdateien</returns>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return lstBericht;
        }

        public override void ladeDaten(int patient)
        {
            // Always one printout, whatever patient index is passed.
            anzahlTermine = 1;
        }

        /// <summary>
        /// Laden der Einstellungen
        /// </summary>
        public override void ladeEinstellungen()
        {
        }

        /// <summary>
        /// Rückgabe des ViewModels
        /// </summary>
        /// <param name="patient">Der Patient</param>
        /// <param name="index">Zähler für die Schleife</param>
        /// <returns>ViewModel zur Weiterverarbeitung</returns>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            // Creates an empty view model on each call and stores it for the overview in
            // baueSeitenauf.
            VmDruckDDGAnerkennungStatistik vm = new VmDruckDDGAnerkennungStatistik();
            _aktvm = vm;
            return vm;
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
            // The name is based only on the date, because the output is not tied to a patient.
            return ErstelleDateinameDatum();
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
            // No header for this printout.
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
