using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using QuaroVio.Allgemein.BasisKlassen.Ausnahmen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.SystemPruefungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Druck.ViewModels;
using QuaroVio.Daten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.DiabetesPass;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Druck.EreignisAnhaeufung
{
    /// <summary>
    /// Die Klasse zum Erstellen des Diabetes-Passes
    /// </summary>
    public class DiabetesPassAuswahl : DruckAuswahlBasis
    {
        /// <summary>
        /// Label printer for the quarter pass. It is null when no name is configured or no
        /// installed printer matches it.
        /// </summary>
        private Drucker _druckerEtikettenPass;
        private ArtPass _artDiabetesPass;
        private List<ListeDiabetesPassAnzeige> _listePass;
        private int _jahrAnzeige;

        private const string BERICHT = "QuaroVio.Client.Berichte.BerichtDateien.DiabetesPass.xaml";
        private const string DRUCKAUSGABE = "wbDiabetesPass";

        #region Eigenschaften

        public ArtPass artDiabetesPass
        {
            get => _artDiabetesPass;
            set => _artDiabetesPass = value;
        }

        public List<ListeDiabetesPassAnzeige> listePass
        {
            get => _listePass;
            set => _listePass = value;
        }

        public int jahrAnzeige
        {
            get => _jahrAnzeige;
            set => _jahrAnzeige = value;
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Der Konstruktor der Klasse
        /// </summary>
        public DiabetesPassAuswahl()
        {
            // 5 is only the initial capacity; the list starts empty. A list with exactly one entry
            // selects the quarter print.
            listePass = new List<ListeDiabetesPassAnzeige>(5);

            patientenbezogen = true;
            druckausgabe = SprachDateien.ladeZeichenKetten(DRUCKAUSGABE);

            // Width and height are the landscape values, matching the orientation set below.
            seitenBreite = 1122;
            seitenHoehe = 793;

            // The printer is looked up once, at construction. A configuration change made later is
            // not seen by this instance.
            setzeDruckerEtikettenpass();

            ausrichtung = PageOrientation.Landscape;
        }

        #endregion

        #region Getter-Setter und andere Funktionen

        private void setzeDruckerEtikettenpass()
        {
            string nameDruckerEtikettenpass = Diction.ladeDaten(false).druckerEtiketten;
            if (!string.IsNullOrWhiteSpace(nameDruckerEtikettenpass))
            {
                var listeDrucker = ListeDrucker.ladeDrucker();
                // Compares names exactly and takes the first match, or null if none matches.
                _druckerEtikettenPass =
                    listeDrucker.Where(x => x.bezeichnungDrucker == nameDruckerEtikettenpass).FirstOrDefault();
            }
        }

        private bool druckFuerQuartal()
        {
            // Exactly one entry means a quarter print. Zero or several entries use the full pass
            // layout.
            return listePass.Count == 1;
        }

        /// <summary>
        /// The pass form list depends on the key of the selected pass type, so artDiabetesPass must
        /// be set before this call.
        /// </summary>
        public VmDruckDiabetesPass ladeVmDruckDiabetesPass(Patient patient)
        {
            return new VmDruckDiabetesPass
            {
                patient = patient,
                listeWerte = listePass,
                anzeigeJahr = jahrAnzeige,
                listePassFormen = PassForm.ladeListe(artDiabetesPass.schluessel),
                druckFuerQuartal = druckFuerQuartal(),
                hoehePass = artDiabetesPass.hoehePass.groesse,
                breitePass = artDiabetesPass.breitePass.groesse,
                hoeheKasten = artDiabetesPass.hoeheKasten.groesse
            };
        }

        /// <summary>
        /// Räumarbeiten wie das Schließen der Dateien
        /// </summary>
        public override void aufraeumarbeiten()
        {
        }

        #endregion

        #region Aufbauen der Ausgabe

        #region Speichern eines VMs

        /// <summary>
        /// Baut die Seiteninhalte für den Ausdruck auf
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override System.Collections.Generic.List<System.Windows.Documents.PageContent> baueSeitenauf()
        {
            throw new System.NotImplementedException();
        }


        #endregion

        #endregion

        #region Überschreibungen der Basisklasse DruckAuswahlBasis

        /// <summary>
        /// Erstellt eine CSV-Datei für den Ausdruck
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void erstelleCSV(int patient, int index)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Erstellen des Serienbriefes
        /// </summary>
        public override string erstelleWordSerienbrief()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Rückgabe der Anzahl der Ausdrucke
        /// </summary>
        /// <returns>Anzahl der Ausdrucke</returns>
        public override int holeAnzahlAusdruck()
        {
            return anzahlAusdruck;
        }

        /// <summary>
        /// Erstellt den Dateinamen für den Druckbericht
        /// </summary>
        /// <param name="patient">Der auszudruckende Patient</param>
        /// <param name="index">Die die Segmente des Ausdrucks</param>
        /// <returns>Dateiname für den Ausdruck</returns>
        public override string holeDateiName(int patient, int index)
        {
            // The name is based on the patient only, with no date.
            return ErstelleDateinamePatient(patienten[patient]);
        }

        /// <summary>
        /// Rückgabe der Berichtdateien
        /// </summary>
        public override List<string> ladeBerichte(int patient, int index)
        {
            return new List<string> { BERICHT };
        }

        /// <summary>
        /// Anzahl der Termine in der Liste setzen
        /// </summary>
        /// <param name="patient">Der Index des Patienten</param>
        public override void ladeDaten(int patient)
        {
            // One printout per patient.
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
            VmDruckDiabetesPass vm;
            vm = ladeVmDruckDiabetesPass(patienten[patient]);
            return vm;
        }

        /// <summary>
        /// Setz die Wordvorlage
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void ladeWordVorlage()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Schließen des Word-Dokumentes
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void schliesseWord()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Setzen der Überschriften bei CSV-Dateien
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void setzeUeberschriftenCSV()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Word-Datei
        /// </summary>
        /// <exception cref="System.NotImplementedException"></exception>
        public override bool setzeWordDatei(object wordDatei)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Datei mit dem Serienbrief speichern
        /// </summary>
        public override void speichereGedruckteBriefe()
        {
        }

        /// <summary>
        /// Rückgabe der Breite des auszudruckenden Dokumentes
        /// </summary>
        /// <returns>Breite des Dokumentes</returns>
        public override double holeBreite()
        {
            // A quarter print uses the size of the pass itself instead of the page size.
            return druckFuerQuartal() ? artDiabetesPass.breitePass.groesse : base.holeBreite();
        }

        /// <summary>
        /// Rückgabe der Höhe des auszudruckenden Dokumentes
        /// </summary>
        /// <returns>Höhe des Druckes</returns>
        public override double holeHoehe()
        {
            // Same rule as holeBreite: the pass height applies only to the quarter print.
            return druckFuerQuartal() ? artDiabetesPass.hoehePass.groesse : base.holeHoehe();
        }

        /// <summary>
        /// Rückgabe der Printqueue für Etiketten
        /// </summary>
        /// <returns>Queue des ausgewählten Druckers</returns>
        /// <exception cref="QuaroVio.Allgemein.BasisKlassen.Ausnahmen.DruckerAuswahlAusnahme"></exception>
        public override System.Printing.PrintQueue holeDrucker()
        {
            // Only the quarter print goes to the label printer; every other print uses the base
            // printer selection.
            if (druckFuerQuartal())
            {
                // No label printer configured, or no match for the configured name.
                if (_druckerEtikettenPass == null)
                {
                    const string meldung = "wbMeldungDiabetespassDruckEtikettendruckerFehlt";
                    const string titel = "wbEtikettendruckerFehlend";
                    throw new DruckerAuswahlAusnahme(
                        SprachDateien.ladeZeichenKetten(meldung),
                        SprachDateien.ladeZeichenKetten(titel));
                }

                // A missing queue and a PrintQueueException both end in the same
                // DruckerAuswahlAusnahme, so callers only handle that one type.
                try
                {
                    PrintQueue queue;
                    queue = _druckerEtikettenPass.HolePrintQueue();
                    // The exception message includes the configured printer name.
                    if ((queue == null))
                    {
                        const string meldung = "wbMeldungDiabetespassDruckEtikettendruckerNichVorhanden";
                        const string titel = "wbEtikettendruckerFehlend";
                        throw new DruckerAuswahlAusnahme(
                            ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(meldung,
                                _druckerEtikettenPass.bezeichnungDrucker),
                            SprachDateien.ladeZeichenKetten(titel));
                    }

                    return queue;
                }
                catch (PrintQueueException)
                {
                    const string meldung = "wbMeldungDiabetespassDruckEtikettendruckerNichVorhanden";
                    const string titel = "wbEtikettendruckerFehlend";
                    throw new DruckerAuswahlAusnahme(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(meldung,
                            _druckerEtikettenPass.bezeichnungDrucker),
                        SprachDateien.ladeZeichenKetten(titel));
                }
            }

            return base.holeDrucker();
        }

        /// <summary>
        /// Gibt die Orientierung der Seite zurück
        /// </summary>
        /// <returns>Orientierung der Seite</returns>
        public override PageOrientation holeAusrichtung()
        {
            // A quarter print is portrait even though the constructor sets landscape.
            return druckFuerQuartal() ? PageOrientation.Portrait : base.holeAusrichtung();
        }

        #endregion
    }
}
