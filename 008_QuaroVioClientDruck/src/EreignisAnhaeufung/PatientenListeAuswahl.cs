using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Printing;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Die Klasse zum Erstellen der Patientenliste
    /// </summary>
    [SuppressMessage("ReSharper", "CommentTypo")]
    public class PatientenListeAuswahl : DruckAuswahlBasis
    {
        private const string DRUCKAUSGABE = "wbListePatienten";
        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.PatientenListe.xaml";

        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor der Klasse
        /// </summary>
        public PatientenListeAuswahl()
        {
            // The list spans all patients instead of one printout per patient.
            patientenbezogen = false;

            lstBericht.Add(BERICHT);

            // Appointments are combined into one list.
            termineZusammengefasst = true;

            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            // Width and height are the landscape values, matching the orientation below.
            seitenHoehe = 793;
            seitenBreite = 1122;

            ausrichtung = PageOrientation.Landscape;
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
            // Pages of 40 patients each. 85 patients give 85 / 40 + 1 = 3 pages. 80 patients also
            // give 3, and the page for index 2 then receives no entries. No patients give 1 page.
            anzahlTermine = patienten.Count() / 40 + 1;
        }

        /// <summary>
        /// Rückgabe des ViewModels
        /// </summary>
        /// <param name="patient">Der Patient</param>
        /// <param name="index">Zähler für die Schleife</param>
        /// <returns>ViewModel zur Weiterverarbeitung</returns>
        public override VmDruckBasis ladeVm(int patient, int index)
        {
            VmDruckPatientenListe vm = new VmDruckPatientenListe
            {
                patienten = new PatientListe()
            };

            int startIndex;
            int endIndex;
            // Page index 1 covers patients 40 to 79.
            startIndex = index * 40;
            endIndex = (index + 1) * 40 - 1;
            // The last page is clipped to the final patient. When the start lies past the end, the
            // loop below adds nothing.
            if (endIndex >= patienten.Count)
            {
                endIndex = patienten.Count - 1;
            }

            for (int ix = startIndex; ix <= endIndex; ix++)
            {
                vm.patienten.Add(patienten[ix]);
            }

            // The page number shown is 1-based, while index starts at 0.
            vm.aktuelleSeite = index + 1;
            // Relies on ladeDaten having set anzahlTermine to the total number of pages.
            vm.seiten = anzahlTermine;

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

        #region Überschbreibungen der Basisklasse

        /// <summary>
        /// Baut die Seiten nach dem Soll-Layout auf.
        /// </summary>
        /// <returns>Liste der PageContents des Ausdruckes</returns>
        public override List<System.Windows.Documents.PageContent> baueSeitenauf()
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// Erstellt eine CSV-Datei für den Ausdruck
        /// </summary>
        /// <param name="patient">Aktueller Patient</param>
        /// <param name="index">Zähler der Anzahl Termine</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void erstelleCSV(int patient, int index)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Erstellen des Serienbriefes
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override string erstelleWordSerienbrief()
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// Schließt das Word-Objekt
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void schliesseWord()
        {
            throw new NotImplementedException();
        }

        #endregion

        #endregion

        #endregion
    }
}
