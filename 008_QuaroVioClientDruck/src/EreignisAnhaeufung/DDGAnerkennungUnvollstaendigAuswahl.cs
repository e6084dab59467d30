using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Printing;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Berichte;
using QuaroVio.Client.Berichte.BasisKlassen;
using QuaroVio.Client.Berichte.Styles.Vorlagen;
using QuaroVio.Client.Berichte.Styles.Vorlagen.Fusszeilen;
using QuaroVio.Client.Druck.BasisKlassen;
using QuaroVio.Client.Druck.TextFormatierung;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Die Klasse zum Erstellen der Liste unvollständiger Dokumentationen für die DDG-Anerkennung
    /// </summary>
    [SuppressMessage("ReSharper", "CommentTypo")]
    public class DDGAnerkennungUnvollstaendigAuswahl : DruckAuswahlEigenerSeitenaufbauBasis
    {
        /// <summary>
        /// Set by ladeVm and bound to the overview in baueSeitenauf, so ladeVm must run first.
        /// </summary>
        private VmDruckDDGAnerkennungUnvollstaendig _aktvm;
        private const string DRUCKAUSGABE = "wbDokumentationUnvollstaendig";
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.DDGUnvollstaendigeDokumentation.xaml";

        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor der Klasse
        /// </summary>
        public DDGAnerkennungUnvollstaendigAuswahl()
        {
            // A single list covers all patients instead of one printout per patient.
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

        /// <summary>
        /// Rückgabe der Anzahl der Ausdrucke
        /// </summary>
        /// <returns>Anzahl der Ausdrucke</returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Anzahl der Termine in der Liste setzen
        /// </summary>
        /// <param name="patient">Der Index des Patienten</param>
        public override void ladeDaten(int patient)
        {
            // The whole patient list fits in one printout, so the count is fixed at 1.
            anzahlTermine = 1;
        }

        /// <summary>
        /// Rückgabe des ViewModels
        /// </summary>
        /// <param name="patient">Der Patient</param>
        /// <param name="index">Zähler für die Schleife</param>
        /// <returns>ViewModel zur Weiterverarbeitung</returns>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            // A new, empty view model on each call. The reference is kept for baueSeitenauf.
            VmDruckDDGAnerkennungUnvollstaendig vm = new VmDruckDDGAnerkennungUnvollstaendig();
            _aktvm = vm;
            return vm;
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

        #endregion

        #region Aufbauen der Ausgabe

        #region Überschreibungen der Basisklasse

        /// <summary>
        /// Überträgt die Auflistung unvollständiger Eintäge an die Listenansicht
        /// </summary>
        public override List<PageContent> baueSeitenauf()
        {
            // The footer height is measured first so the element list can account for it.
            var hoeheFusszeile = BerechneHoeheFusszeileDDG(new FusszeileSeitenangabe());
            _listeElemente = ErstelleListeElemente(hoeheFusszeile);

            // Tabellenüberschrift und Übersicht für ganze Liste eintragen
            DDGUeberschrift ueberschrift;
            ueberschrift = new DDGUeberschrift
            {
                ueberschrift = SprachDateien.ladeZeichenKetten("wbListePatientenEintraegeFehlend")
            };
            // The heading and overview are added once, before any patient row, so they open the
            // list.
            _listeElemente.ElementDazu(ueberschrift);
            DDGUebersicht uebersicht;
            uebersicht = new DDGUebersicht
            {
                DataContext = _aktvm
            };
            _listeElemente.ElementDazu(uebersicht);

            // Elemente der Liste an Listenansicht übertragen
            foreach (Patient patient in patienten)
            {
                DDGUnvollstaendigPatient zeileAusgeben;
                zeileAusgeben = new DDGUnvollstaendigPatient
                {
                    patient = patient
                };
                DDGUnvollstaendigPatient zeileAusgebenBerechnen;
                // This instance exists only to split the text of missing entries into pieces. It
                // is never added to the pages; the pieces go into listeFehlend of the visible row.
                zeileAusgebenBerechnen = new DDGUnvollstaendigPatient
                {
                    txtblockArtUntersuchung =
                    {
                        Text = patient.unvollstaendigeDatenDDGAnerkennung.fehlt
                    }
                };
                zeileAusgeben.listeFehlend.AddRange(
                    Formatierung.teileTextAuf(zeileAusgebenBerechnen.txtblockArtUntersuchung, zeileAusgebenBerechnen));
                _listeElemente.ElementDazu(zeileAusgeben);
            }

            // Splits the collected rows into pages.
            return ErstelleListeSeiteninhalt();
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
        /// Räumarbeiten wie das Schließen der Dateien
        /// </summary>
        public override void aufraeumarbeiten()
        {
        }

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
            // Overwrites the value set in the constructor, and the change stays on this instance
            // after the call. Spaces become hyphens, so a text "A B" becomes "A-B", prefixed by
            // the wbDDG text and "-".
            druckausgabe = SprachDateien.ladeZeichenKetten("wbDDG") + "-" +
                           SprachDateien.ladeZeichenKetten(DRUCKAUSGABE).Replace(' ', '-');
            // The name is based on the date, because the list is not tied to one patient.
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
        /// Setzt die Überschriften wenn die Druckausgabe in eine CSV-Datei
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
