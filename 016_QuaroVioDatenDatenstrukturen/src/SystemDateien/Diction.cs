using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Arztbrief;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen.SchemaDateinameBenennung;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen.Allgemein;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien
{
    /// <summary>
    /// Diese Klasse fungiert als Datenvertrag für die Systemdatei Diction.dbf
    /// </summary>
    [DataContract(Name = XMLALIAS, Namespace = "")]
    public class Diction : BasisEingabe
    {
        private const string XMLALIAS = "vfpdiction";
        private const string TABELLE = "system\\diction";

        #region Properties

        #region Klinik

        /// <summary>
        /// Dieses Member enthält den Namen der Einrichtung
        /// </summary>
        private string _klinikName;
        [DataMember(Name = "klinik"), ZeichenkettenKonvertierung]
        public string klinikName
        {
            get
            {
                return _klinikName;
            }
            set
            {
                _klinikName = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Signatur einer Einrichtung.
        /// </summary>
        private Signatur _signatur;
        [DataMember(Name = "signatur")]
        public Signatur signatur
        {
            get
            {
                return _signatur;
            }
            set
            {
                _signatur = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Postleitzahl des Klinikorts
        /// </summary>
        private string _postleitzahlKlinik;
        [DataMember(Name = "klinplz")]
        public string postleitzahlKlinik
        {
            get
            {
                return _postleitzahlKlinik;
            }
            set
            {
                _postleitzahlKlinik = value;
                HinweisEigenschaftGeaendert("postleitzahlKlinik");
            }
        }

        /// <summary>
        /// Dieses Member enthält den Klinikort.
        /// </summary>
        private string _ortEinrichtung;
        [DataMember(Name = "klort"), ZeichenkettenKonvertierung]
        public string OrtEinrichtung
        {
            get
            {
                return _ortEinrichtung;
            }
            set
            {
                _ortEinrichtung = value;
                HinweisEigenschaftGeaendert("OrtEinrichtung");
            }
        }

        /// <summary>
        /// Dieses Member enthält das Land der Einrichtung.
        /// </summary>
        private LandFaul _landEinrichtungFaul;
        [DataMember(Name = "land")]
        public LandFaul landEinrichtungFaul
        {
            get
            {
                return _landEinrichtungFaul;
            }
            set
            {
                _landEinrichtungFaul = value;
            }
        }

        #endregion

        #region SWEET

        [DataMember(Name = "jahr_ben")]
        public int startJahrBenchmarkingSWEETSrl
        {
            // The year is stored as a number and looked up again as text.
            get { return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(StartJahrBenchmarking); }
            set
            {
                StartJahrBenchmarking = JahrSWEET.holeOption(value.ToString());
            }
        }

        /// <summary>
        /// Dieses Member enthält die Option zum Start-Jahr für das Benchmarking mit SWEET.
        /// </summary>
        private JahrSWEET _startJahrBenchmarking;
        public JahrSWEET StartJahrBenchmarking
        {
            get
            {
                return _startJahrBenchmarking;
            }
            set
            {
                _startJahrBenchmarking = value;
                HinweisEigenschaftGeaendert("StartJahrBenchmarking");
            }
        }

        #endregion

        #region Arztbrief

        /// <summary>
        /// Dieses Member enthält die Bezeichnung der Ärztin oder des Arztes, die oder der den Arztbrief zeichnet.
        /// </summary>
        private string _oberarzt;
        [DataMember(Name = "oberarzt"), ZeichenkettenKonvertierung, CsvUeberschrift("oberarzt", 2)]
        public string oberarzt
        {
            get
            {
                return _oberarzt;
            }
            set
            {
                _oberarzt = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Telefonnummer für Rückfragen zum Arztbrief.
        /// </summary>
        private string _telefonnummer;
        [DataMember(Name = "telefon"), CsvUeberschrift("instfon", 1)]
        public string telefonnummer
        {
            get { return _telefonnummer; }
            set { _telefonnummer = value; }
        }

        /// <summary>
        ///     Dieses Member enthält Angaben zur Ausrichtung des Adressfensters im Arztbrief.
        /// </summary>
        private Ausrichtung _ausrichtungAdresse;
        [DataMember(Name = "adr_ausr")]
        public string ausrichtungAdresseSrl
        {
            get
            {
                // The getter dereferences the option, so an unknown stored alignment makes
                // serializing fail.
                return ausrichtungAdresse.holeAuswahlSpeicherWert();
            }
            set
            {
                ausrichtungAdresse = Ausrichtung.holeOption(value);
            }
        }
        public Ausrichtung ausrichtungAdresse
        {
            get
            {
                return _ausrichtungAdresse;
            }
            set
            {
                _ausrichtungAdresse = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Auswahl für das verwendete Arztbrief-Layout.
        /// </summary>
        private ArztbriefLayout _arztbriefLayout;
        [DataMember(Name = "ab_layout")]
        public string ArztbriefLayoutSrl
        {
            get
            {
                return ArztbriefLayout.holeAuswahlSpeicherWert();
            }
            set
            {
                // This refers to the static lookup on the type ArztbriefLayout, not to the
                // property with the same name.
                ArztbriefLayout = ArztbriefLayout.holeOption(value);
            }
        }
        public ArztbriefLayout ArztbriefLayout
        {
            get
            {
                return _arztbriefLayout;
            }
            set
            {
                _arztbriefLayout = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Einstellung, ob eine Datei bei Speichern des Arztbriefes im Export-Ordner abgelegt wird.
        /// </summary>
        private EinstellungArztbriefExportDokumente _artDokumentenExportArztbrief;
        [DataMember(Name = "ab_exp")]
        public string artDokumentenExportArztbriefSrl
        {
            get
            {
                return ArtDokumentenExportArztbrief.holeAuswahlSpeicherWert();
            }
            set
            {
                ArtDokumentenExportArztbrief = EinstellungArztbriefExportDokumente.holeOption(value);
            }
        }
        public EinstellungArztbriefExportDokumente ArtDokumentenExportArztbrief
        {
            get
            {
                return _artDokumentenExportArztbrief;
            }
            set
            {
                _artDokumentenExportArztbrief = value;
                HinweisEigenschaftGeaendert("ArtDokumentenExportArztbrief");
            }
        }

        /// <summary>
        /// Dieses Member legt die Höhe der Kopfzeile fest.
        /// </summary>
        private double _hoeheKopfzeile;
        /// <summary>
        /// This is the upper limit for the header height, in the unit shown by "wbPunktKurz".
        /// </summary>
        private const double MAXIMUMHOEHEKOPFZEILE = 130;
        [DataMember(Name = "hoehekopf")]
        public double hoeheKopfzeile
        {
            get
            {
                return _hoeheKopfzeile;
            }
            set
            {
                // Values over 130 are rejected and the old height is kept, using the "wbPunktKurz"
                // text. The converted display texts are only signalled on a successful change.
                if (pruefeWertKleinerGleich(value, MAXIMUMHOEHEKOPFZEILE, "wbPunktKurz"))
                {
                    _hoeheKopfzeile = value;
                    HinweisEigenschaftGeaendert("hoeheKopfzeile");
                    HinweisEigenschaftGeaendert("hoeheKopfzeileMitEinheit");
                    HinweisEigenschaftGeaendert("hoeheKopfzeileUmrechnungInch");
                    HinweisEigenschaftGeaendert("hoeheKopfzeileUmrechnungZentimeter");
                }
            }
        }


        /// <summary>
        /// Dieses Member legt fest, ob Arztbriefe als Kopie dargestellt werden.
        /// </summary>
        private bool _darstellungKopie;
        [DataMember(Name = "ab_kopie")]
        public bool DarstellungKopie
        {
            get
            {
                return _darstellungKopie;
            }
            set
            {
                _darstellungKopie = value;
                HinweisEigenschaftGeaendert("DarstellungKopie");
            }
        }

        /// <summary>
        /// Dieses Member legt fest, wie Kopien von ambulanten Arztbriefen ausgegeben werden sollen. Dieser Wert bestimmt die
        /// Anzahl der automatisch ausgegebenen Kopien des Arztbriefes an.
        /// </summary>
        private int _anzahlKopienArztbriefAmbulant;
        [DataMember(Name = "ambbranz")]
        public int anzahlKopienArztbriefAmbulant
        {
            get
            {
                return _anzahlKopienArztbriefAmbulant;
            }
            set
            {
                _anzahlKopienArztbriefAmbulant = value;
            }
        }

        /// <summary>
        /// Dieses Member legt fest, wie Kopien von stationären Arztbriefen ausgegeben werden sollen. Dieser Wert bestimmt die
        /// Anzahl der automatisch ausgegebenen Kopien des Arztbriefes an.
        /// </summary>
        private int _anzahlKopienArztbriefStationaer;
        [DataMember(Name = "statbranz")]
        public int anzahlKopienArztbriefStationaer
        {
            get
            {
                return _anzahlKopienArztbriefStationaer;
            }
            set
            {
                _anzahlKopienArztbriefStationaer = value;
            }
        }

        /// <summary>
        /// Dieses Member gibt an, ob Kopien des Arztbriefes für den Patienten erstellt werden sollen.
        /// </summary>
        private bool _briefKopiePatient;
        [DataMember(Name = "patkopie")]
        public bool briefKopiePatient
        {
            get
            {
                return _briefKopiePatient;
            }
            set
            {
                _briefKopiePatient = value;
            }
        }

        /// <summary>
        /// Dieses Member speichert ab, ob Word-Arztbriefe direkt ausgedruckt werden sollen.
        /// </summary>
        private bool _wordArztbriefPatientendatenDirektDruck;
        [DataMember(Name = "wrd_direkt")]
        public bool WordArztbriefPatientendatenDirektDruck
        {
            get
            {
                return _wordArztbriefPatientendatenDirektDruck;
            }
            set
            {
                _wordArztbriefPatientendatenDirektDruck = value;
                HinweisEigenschaftGeaendert("WordArztbriefPatientendatenDirektDruck");
            }
        }

        public Visibility SichtbarkeitDirektdruckWordArztbrief
        {
            get
            {
                // The direct-print option is shown only for the "selection" and "Word" letter
                // types. ArtArztbrief signals this property whenever it changes.
                if (ArztbriefArt.IstArtAuswahl(ArtArztbrief) || ArztbriefArt.IstArtWord(ArtArztbrief))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Dieses Member legt fest, welche Ausgabeart für Arztbriefe gewählt wurde.
        /// </summary>
        private ArztbriefArt _artArztbrief;
        [DataMember(Name = "art_brief")]
        public string ArtArztbriefSrl
        {
            get
            {
                return ArtArztbrief.holeAuswahlSpeicherWert();
            }
            set
            {
                ArtArztbrief = ArztbriefArt.holeOption(value);
            }
        }

        public ArztbriefArt ArtArztbrief
        {
            get
            {
                return _artArztbrief;
            }
            set
            {
                _artArztbrief = value;
                HinweisEigenschaftGeaendert("ArtArztbrief");
                // The visibility depends on the letter type, so its change is signalled here.
                HinweisEigenschaftGeaendert("SichtbarkeitDirektdruckWordArztbrief");
            }
        }

        /// <summary>
        /// Dieses Member steuert, ob für jeden Arztbrief neben der Ausgabe über den Drucker auch eine PDF-Datei in einem Speicherort gesichert wird.
        /// </summary>
        private bool _dokumentDruckSpeichernPDF;
        [DataMember(Name = "abriefpdf")]
        public bool dokumentDruckSpeichernPDF
        {
            get
            {
                return _dokumentDruckSpeichernPDF;
            }
            set
            {
                _dokumentDruckSpeichernPDF = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält denjenigen Pfad, bei dem die Arztbriefe im PDF- oder Word-Format abgespeichert werden.
        /// </summary>
        private string _pfadExportDokumente;
        [DataMember(Name="arzexpdir"), ZeichenkettenKonvertierung]
        public string pfadExportDokumente
        {
            get
            {
                return _pfadExportDokumente;
            }
            set
            {
                _pfadExportDokumente = value;
                HinweisEigenschaftGeaendert("pfadExportDokumente");
            }
        }

        /// <summary>
        /// Dieses Member enthält den Pfad für den manuellen Export von Arztbriefen.
        /// </summary>
        private string _pfadExportAusgabenManuell;
        [DataMember(Name = "expdir_m"), ZeichenkettenKonvertierung]
        public string pfadExportAusgabenManuell
        {
            get
            {
                return _pfadExportAusgabenManuell;
            }
            set
            {
                _pfadExportAusgabenManuell = value;
                HinweisEigenschaftGeaendert("pfadExportAusgabenManuell");
            }
        }

        /// <summary>
        /// Dieses Member beschreibt, ob der unter "_pfadExportAusgabenManuell" hinterlegte Pfad beim manuellen Export von Arztbriefen genutzt werden soll.
        /// </summary>
        private bool _exportPDFManuellNachfrage;
        /// <summary>
        /// The backing field name differs from the property. Both refer to exporting without a path
        /// prompt.
        /// </summary>
        [DataMember(Name = "pdfm_autom"), Woerterbucheintrag("wbPfadauswahlOhne"), AnmerkungenWoerterbucheintrag("wbHinweisPDFExportOhnePfadauswahl")]
        public bool ExportPDFManuellOhneNachfrage
        {
            get
            {
                return _exportPDFManuellNachfrage;
            }
            set
            {
                _exportPDFManuellNachfrage = value;
                HinweisEigenschaftGeaendert("ExportPDFManuellOhneNachfrage");
            }
        }


        /// <summary>
        /// Dieses Member legt fest, wie exportierte Arztbriefdateien benannt werden.
        /// </summary>
        private SchemaDateinameBenennungExport _exportSchemaDateiname;
        [DataMember(Name = "sch_exp"), Woerterbucheintrag("wbSchemaDateinameExport")]
        public int SchemaDateinameBenennungExportSrl
        {
            get
            {
                // The file naming scheme is serialized as a number.
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(ExportSchemaDateiname);
            }
            set
            {
                ExportSchemaDateiname = SchemaDateinameBenennungExport.holeOption(value);
            }
        }
        [Woerterbucheintrag("wbSchemaDateinameExport")]
        public SchemaDateinameBenennungExport ExportSchemaDateiname
        {
            get
            {
                return _exportSchemaDateiname;
            }
            set
            {
                _exportSchemaDateiname = value;
                HinweisEigenschaftGeaendert("ExportSchemaDateiname");
            }
        }

        #endregion

        #region Hardwareeinstellungen

        #region Drucker

        [DataMember(Name = "hplaser")]
        public string druckerEtiketten
        {
            get
            {
                return _druckerEtiketten;
            }
            set
            {
                _druckerEtiketten = value;
                HinweisEigenschaftGeaendert("druckerEtiketten");
            }
        }

        /// <summary>
        /// Dieses Member enthält den Namen des Druckers, der für die Etiketten benutzt werden soll.
        /// </summary>
        private string _druckerEtiketten;

        #endregion Drucker

        #region Sonstige Einstellungen

        /// <summary>
        /// Dieses Member legt fest, ob der Button zum Versenden der Patientenanschreiben angezeigt wird
        /// </summary>
        private bool _diabetespassPatientenanschreiben;
        [DataMember(Name = "dpasshba1c")]
        public bool DiabetespassPatientenanschreiben
        {
            get
            {
                return _diabetespassPatientenanschreiben;
            }
            set
            {
                _diabetespassPatientenanschreiben = value;
            }
        }
        #endregion

        #endregion

        #region Datensicherung

        /// <summary>
        /// Welches Verzeichnis soll für Sicherungen genutzt werden?
        /// </summary>
        private string _pfadDatensicherungAutomatisch;
        [DataMember(Name="sicherpfad")]
        public string PfadDatensicherungAutomatisch
        {
            get
            {
                return _pfadDatensicherungAutomatisch;
            }
            set
            {
                _pfadDatensicherungAutomatisch = value;
                HinweisEigenschaftGeaendert("PfadDatensicherungAutomatisch");
            }
        }

        /// <summary>
        /// Nach wie vielen Tagen soll eine erneute Sicherung angeboten bzw. automatisch durchgeführt werden?
        /// </summary>
        private int _sicherungsperiode;
        [DataMember(Name = "saveperiod")]
        public int Sicherungsperiode
        {
            get
            {
                return _sicherungsperiode;
            }
            set
            {
                _sicherungsperiode = value;
                HinweisEigenschaftGeaendert("Sicherungsperiode");
            }
        }

        /// <summary>
        /// Soll die Sicherung automatisch ohne Nachfrage erstellt werden?
        /// </summary>
        private bool _datensicherungAutomatisch;
        [DataMember(Name = "autobackup")]
        public bool DatensicherungAutomatisch
        {
            get
            {
                return _datensicherungAutomatisch;
            }
            set
            {
                _datensicherungAutomatisch = value;
                HinweisEigenschaftGeaendert("DatensicherungAutomatisch");
            }
        }

        /// <summary>
        /// Dieses Member steuert den Zeitpunkt, an dem eine Sicherung erstellt wird.
        /// </summary>
        private DatensicherungZeitpunkt _zeitpunktDatensicherung;
        [DataMember(Name="zp_sicher")]
        public string ZeitpunktDatensicherungSrl
        {
            get
            {
                // The getter dereferences the field, so serializing before setzeStandardwerte has
                // run can fail when no time was stored.
                return _zeitpunktDatensicherung.holeAuswahlSpeicherWert();
            }
            set
            {
                // This writes the field directly and may store null for an unknown value.
                // setzeStandardwerte replaces a null with the standard time after loading.
                _zeitpunktDatensicherung = DatensicherungZeitpunkt.holeOption(value);
            }
        }
        public DatensicherungZeitpunkt ZeitpunktDatensicherung
        {
            get
            {
                return _zeitpunktDatensicherung;
            }
            set
            {
                _zeitpunktDatensicherung = value;
                HinweisEigenschaftGeaendert("ZeitpunktDatensicherung");
            }
        }

        /// <summary>
        /// In dieses Verzeichnis soll die Sicherung erstellt werden.
        /// </summary>
        private string _pfadDatensicherungManuell;
        [DataMember(Name = "dspfad_man")]
        public string PfadDatensicherungManuell
        {
            get
            {
                return _pfadDatensicherungManuell;
            }
            set
            {
                _pfadDatensicherungManuell = value;
                HinweisEigenschaftGeaendert("PfadDatensicherungManuell");
            }
        }

        #endregion

        #region DAS System

        #region SDS

        /// <summary>
        /// Dieses Member enthält die Einstellung zur SDS-Tabelle.
        /// </summary>
        private DictionSDSTabelle _sdsTabelle;
        [DataMember(Name = "sdstabelle")]
        public string sdsTabelleSrl
        {
            get
            {
                return sdsTabelle.holeAuswahlSpeicherWert();
            }
            set
            {
                // The serialized setter writes the field directly, so no change notification fires
                // while loading.
                _sdsTabelle = DictionSDSTabelle.holeOption(value);
            }
        }
        public DictionSDSTabelle sdsTabelle
        {
            get
            {
                return _sdsTabelle;
            }
            set
            {
                _sdsTabelle = value;
            }
        }

        /// <summary>
        /// Dieses Member enthält die Einstellung zu den SDS-Blutdruckdaten.
        /// </summary>
        private DictionSDSBlutdruck _sdsBlutdruck;
        [DataMember(Name = "sdsbd")]
        public string sdsBd
        {
            get
            {
                return _sdsBlutdruck.holeAuswahlSpeicherWert();
            }
            set
            {
                // This writes the backing field directly. The getter dereferences it, so
                // serializing needs a blood pressure option to be set.
                _sdsBlutdruck = DictionSDSBlutdruck.holeOption(value);
            }
        }
        public DictionSDSBlutdruck sdsBlutdruck
        {
            get
            {
                return _sdsBlutdruck;
            }
            set
            {
                _sdsBlutdruck = value;
            }
        }

        #endregion

        #region QSDPV

        /// <summary>
        /// Dieses Member enthält die in Diction aufgeführte Formel zur GFR-Berechnung.
        /// </summary>
        private DictionFormelGFR _formelGfr;
        [DataMember(Name="formel_gfr")]
        public int gfrFormel
        {
            get
            {
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(formelGfr);
            }
            set
            {
                formelGfr = DictionFormelGFR.holeOption(value.ToString());
            }
        }
        public DictionFormelGFR formelGfr
        {
            get
            {
                return _formelGfr;
            }
            set {
                // A null option is ignored, so an unknown stored number for "formel_gfr" keeps the
                // previous formula instead of clearing it.
                if(value != null)
                    _formelGfr = value;
            }
        }

        #endregion QSDPV

        #region Pumpen-Berechnung

        /// <summary>
        /// Dieses Member enthält die Richtung der Pumpen-Berechnung.
        /// </summary>
        private DictionPumpeBerechnungRichtung _pumpeBerechnungRichtung;
        [DataMember(Name="r_rech_gkh")]
        public string berechnungPumpeGKHSrl
        {
            get
            {
                return pumpeBerechnungRichtung.holeAuswahlSpeicherWert();
            }
            set
            {
                pumpeBerechnungRichtung = DictionPumpeBerechnungRichtung.holeOption(value);
            }
        }
        public DictionPumpeBerechnungRichtung pumpeBerechnungRichtung
        {
            get
            {
                return _pumpeBerechnungRichtung;
            }
            set
            {
                _pumpeBerechnungRichtung = value;
                HinweisEigenschaftGeaendert("pumpeBerechnungRichtung");
            }
        }

        #endregion

        #endregion

        #region Terminverwaltung

        /// <summary>
        /// Dieses Member legt die beim Erstellen von Terminen zu Verwendung kommende Standard-Terminart fest
        /// </summary>
        private TerminArt _standardTerminArt;
        [DataMember(Name = "stdtermart")]
        public string standardTerminArtSrl
        {
            get
            {
                return standardTerminArt.holeAuswahlSpeicherWert();
            }
            set
            {
                // An unknown stored appointment type falls back to the outpatient option, so
                // standardTerminArt is never null after this setter runs.
                TerminArt terminartNeu = TerminArt.holeOption(value);
                if (terminartNeu == null)
                {
                    terminartNeu = TerminArt.holeOptionAmbulant();
                }
                standardTerminArt = terminartNeu;
            }
        }
        public TerminArt standardTerminArt
        {
            get
            {
                return _standardTerminArt;
            }
            set
            {
                _standardTerminArt = value;
                HinweisEigenschaftGeaendert("standardTerminArt");
            }
        }

        #endregion

        #region Benutzerverwaltung

        /// <summary>
        /// Dieses Member steuert, ob auf der Anmeldemaske eine Liste zur Anzeige der vorhandenen Anwender angezeigt wird.
        /// </summary>
        private bool _anzeigeListeVorhandeneAnwender;
        [DataMember(Name = "list_user")]
        public bool AnzeigeListeVorhandeneAnwender
        {
            get
            {
                return _anzeigeListeVorhandeneAnwender;
            }
            set
            {
                _anzeigeListeVorhandeneAnwender = value;
            }
        }

        /// <summary>
        /// Dieses Member steuert, ob Anwenderprofile nach fehlerhaften Anmeldeversuchen gesperrt werden sollen
        /// </summary>
        private bool _benutzerSperren;
        [DataMember(Name="log_sperre")]
        public bool BenutzerSperren
        {
            get
            {
                return _benutzerSperren;
            }
            set
            {
                // The guard runs before the field is written. On a false return (the user declined
                // locking with only one account) the old value and the attempt count stay
                // unchanged.
                if (!NachfrageKontensperreAktivierung(_benutzerSperren, value)) return;
                _benutzerSperren = value;
                if (value == true)
                {
                    // The default of 5 attempts is only set while validation is allowed. During
                    // loading the stored count from "anz_sperre" is kept instead of being
                    // overwritten.
                    if (validierungErlaubt)
                    {
                        AnzahlFehlversucheFuerSperre = 5;
                    }
                }
                else
                {
                    // Turning locking off always clears the attempt count, so a stored count never
                    // survives next to a disabled lock.
                    AnzahlFehlversucheFuerSperre = null;
                }
                HinweisEigenschaftGeaendert("BenutzerSperren");
            }
        }

        /// <summary>
        /// Dieses Member enthält die Zahl, wie viele Fehlversuche bei der Passwortangabe getätigt werden dürfen, bevor der Benutzer gesperrt wird.
        /// </summary>
        private int? _anzahlFehlversucheFuerSperre;

        [DataMember(Name = "anz_sperre")]
        public int? AnzahlFehlversucheFuerSperre
        {
            get { return _anzahlFehlversucheFuerSperre; }
            set { _anzahlFehlversucheFuerSperre = value; HinweisEigenschaftGeaendert("AnzahlFehlversucheFuerSperre");}
        }

        #endregion

        #region Eingabeprofile

        /// <summary>
        /// QS-DPV Erwachsenen
        /// </summary>
        private ProfileHintergrund _eingabeprofilQSDPVErw;

        [DataMember(Name = "mask_qs_e")]
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilRENLENIXErw)]
        public bool eingabeprofilQSDPVErwSrl
        {
            get
            {
                // Fehlt das Feld im Datensatz, liest der Getter das Profil als nicht aktiv.
                return eingabeprofilQSDPVErw.istAktiv;
            }
            set
            {
                // Each serialized bool builds a new profile object with that active state. It
                // replaces the existing object rather than updating it.
                eingabeprofilQSDPVErw = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilRENLENIXErw, value);
            }
        }
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilRENLENIXErw)]
        public ProfileHintergrund eingabeprofilQSDPVErw
        {
            get
            {
                // ohne Angabe im Datensatz das Profil, nicht aktiv
                return _eingabeprofilQSDPVErw ?? (_eingabeprofilQSDPVErw = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilRENLENIXErw, false));
            }
            set
            {
                _eingabeprofilQSDPVErw = value;
                HinweisEigenschaftGeaendert("eingabeprofilQSDPVErw");
            }
        }

        /// <summary>
        /// QS-DPV Pädiatrie
        /// </summary>
        private ProfileHintergrund _eingabeprofilQSDPVPaed;

        [DataMember(Name = "mask_qs_p")]
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilRENLENIXPaed)]
        public bool eingabeprofilQSDPVPaedSrl
        {
            get
            {
                return eingabeprofilQSDPVPaed.istAktiv;
            }
            set
            {
                eingabeprofilQSDPVPaed = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilRENLENIXPaed, value);
            }
        }
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilRENLENIXPaed)]
        public ProfileHintergrund eingabeprofilQSDPVPaed
        {
            get
            {
                // ohne Angabe im Datensatz das Profil, nicht aktiv
                return _eingabeprofilQSDPVPaed ?? (_eingabeprofilQSDPVPaed = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilRENLENIXPaed, false));
            }
            set
            {
                _eingabeprofilQSDPVPaed = value;
                HinweisEigenschaftGeaendert("eingabeprofilQSDPVPaed");
            }
        }

        /// <summary>
        /// DMP
        /// </summary>
        private ProfileHintergrund _eingabeprofilDMP;

        [DataMember(Name = "mask_dmp")]
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilDMP)]
        public bool eingabeprofilDMPSrl
        {
            get
            {
                return eingabeprofilDMP.istAktiv;
            }
            set
            {
                eingabeprofilDMP = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilDMP, value);
            }
        }
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilDMP)]
        public ProfileHintergrund eingabeprofilDMP
        {
            get
            {
                // ohne Angabe im Datensatz das Profil, nicht aktiv
                return _eingabeprofilDMP ?? (_eingabeprofilDMP = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilDMP, false));
            }
            set
            {
                _eingabeprofilDMP = value;
                HinweisEigenschaftGeaendert("eingabeprofilDMP");
            }
        }

        /// <summary>
        /// SWEET
        /// </summary>
        private ProfileHintergrund _eingabeprofilSWEET;

        [DataMember(Name = "mask_sweet")]
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilSWEET)]
        public bool eingabeprofilSWEETSrl
        {
            get
            {
                return eingabeprofilSWEET.istAktiv;
            }
            set
            {
                eingabeprofilSWEET = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilSWEET, value);
            }
        }
        [HintergrundProfil(AuflistungenHintergrund.Profile.profilSWEET)]
        public ProfileHintergrund eingabeprofilSWEET
        {
            get
            {
                // ohne Angabe im Datensatz das Profil, nicht aktiv
                return _eingabeprofilSWEET ?? (_eingabeprofilSWEET = ProfileHintergrund.ladeProfil(AuflistungenHintergrund.Profile.profilSWEET, false));
            }
            set
            {
                _eingabeprofilSWEET = value;
                HinweisEigenschaftGeaendert("eingabeprofilSWEET");
            }
        }

        #endregion

        #region Externe Programme

        /// <summary>
        /// Dieses Member enthält den Dateipfad zu EmilDMP.exe.
        /// </summary>
        private string _pfadEmilDMP;
        [DataMember(Name = "emiliedir")]
        public string pfadEmilDMP
        {
            get
            {
                return _pfadEmilDMP;
            }
            set
            {
                _pfadEmilDMP = value;
                HinweisEigenschaftGeaendert("pfadEmilDMP");
            }
        }

        /// <summary>
        /// Dieses Member enthält den Dateipfad D-Doc.exe.
        /// </summary>
        private string _pfadDDoc;
        [DataMember(Name = "ddocdir")]
        public string pfadDDoc
        {
            get
            {
                return _pfadDDoc;
            }
            set
            {
                _pfadDDoc = value;
                HinweisEigenschaftGeaendert("pfadDDoc");
            }
        }


        #endregion

        #region Accu-Chek Smartpix
        /// <summary>
        /// Dieses Member enthält den Dateipfad zum Accu Chek SmartPix Scanner
        /// </summary>
        private string _pfadAccuChekSmartPix;
        [DataMember(Name = "accuchek")]
        public string pfadAccuChekSmartPix
        {
            get
            {
                return _pfadAccuChekSmartPix;
            }
            set
            {
                _pfadAccuChekSmartPix = value;
                HinweisEigenschaftGeaendert("pfadAccuChekSmartPix");
            }
        }
        #endregion

        #region Chipkartenlesegeräte

        /// <summary>
        /// Dieses Member enthält den Typ des Kartenlesegeräts.
        /// </summary>
        private DictionArtLesegeraet _artLesegeraet;
        [DataMember(Name = "chiptype")]
        public int artLesegeraetSrl
        {
            get
            {
                // The reader type is serialized as its stored value converted to int. That value
                // must be numeric text.
                return System.Convert.ToInt32(artLesegeraet.holeAuswahlSpeicherWert());
            }
            set
            {
                // The number is turned back into text to look up the option. A null result is
                // replaced in setzeStandardwerte during loading.
                artLesegeraet = DictionArtLesegeraet.holeOption(value.ToString());
            }
        }

        public DictionArtLesegeraet artLesegeraet
        {
            get
            {
                return _artLesegeraet;
            }
            set
            {
                _artLesegeraet = value;
                // Choosing "no reader" clears the port. The stored port therefore resets whenever
                // the reader type changes to none.
                if (DictionArtLesegeraet.istKeinLesegeraet(value))
                {
                    portLesegeraet = null;
                }
                // The DLL path is emptied to "", not null, for readers that do not use an external
                // DLL.
                if (!DictionArtLesegeraet.BenoetigtSchnittstelleExterneDLL(value))
                {
                    externeDllLesegeraet = "";
                }
                // This runs last, so a keyboard reader's port overrides any port set earlier in
                // this setter.
                setzePortTastatur(value);
                HinweisEigenschaftGeaendert("artLesegeraet");
            }
        }

        /// <summary>
        /// Dieses Member enthält denjenigen Anschluss, mit dem der Kartenleser verbunden ist.
        /// </summary>
        private DictionPortLesegeraet _portLesegeraet;
        [DataMember(Name = "chipport")]
        public int portLesegeraetSrl
        {
            get
            {
                // Without a port option (no reader) this gives -1, which
                // DictionPortLesegeraet.istKeinPortGewaehlt reads as no port.
                return AuswahlOption.holeAuswahlOptionSpeicherwertNumerisch(portLesegeraet);
            }
            set
            {
                portLesegeraet = DictionPortLesegeraet.holeOption(value.ToString());
            }
        }

        public DictionPortLesegeraet portLesegeraet
        {
            get
            {
                return _portLesegeraet;
            }
            set
            {
                _portLesegeraet = value;
                HinweisEigenschaftGeaendert("portLesegeraet");
            }
        }

        /// <summary>
        /// Dieses Member enthält den Pfad zu einer zusätzlichen externen DLL. Manche Chipkartenlesegeräte benötigen diese für die Ansteuerung.
        /// </summary>
        private string _externeDllLesegeraet;
        [DataMember(Name = "chipdll")]
        public string externeDllLesegeraet
        {
            get
            {
                return _externeDllLesegeraet;
            }
            set
            {
                _externeDllLesegeraet = value;
                HinweisEigenschaftGeaendert("externeDllLesegeraet");
            }
        }

        #endregion

        #region Datenbankverschlüsselung

        /// <summary>
        ///     Dieses Member enthält die Information, ob Untersuchungsdaten verschlüsselt werden sollen.
        /// </summary>
        private bool _verschluesselung;

        [DataMember(Name = "crypt")]
        public int verschluesselungSrl
        {
            get
            {
                // Encryption is stored as an int in the table.
                return Umrechner.boolToInt(verschluesselung);
            }
            set
            {
                // Deserializing goes through the guarded setter, and the guard does not block it
                // while validation is off.
                verschluesselung = Umrechner.intToBool(value);
            }
        }

        public bool verschluesselung
        {
            get
            {
                return _verschluesselung;
            }
            set
            {
                // A true return means the user declined turning encryption off, so the old value
                // stays and no change is signalled. Outside validation the check always passes, so
                // loading from the table can set either value.
                if (pruefeDeaktivierungVerschluesselung(_verschluesselung, value)) return;
                _verschluesselung = value;
                HinweisEigenschaftGeaendert("verschluesselung");
            }
        }

        #endregion

        #region Sicherungen

        /// <summary>
        /// Dieses Member enthält die Angabe, ob automatische Sicherungen aus dem alten System übernommen werden sollen.
        /// </summary>
        private bool _automatischeDatensicherungDataOldAktiv;
        [DataMember(Name = "abdataold")]
        public bool automatischeDatensicherungDataOldAktiv
        {
            get
            {
                return _automatischeDatensicherungDataOldAktiv;
            }
            set
            {
                _automatischeDatensicherungDataOldAktiv = value;
            }
        }

        #endregion Sicherungen

        /// <summary>
        /// Dieses Member legt fest, ob es sich beim Zentrum um ein SWEET-Zentrum oder ein anderes Zentrum handelt.
        /// </summary>
        private bool _istSWEETZentrum;

        [DataMember(Name = "zsweet")]
        public bool istSWEETZentrum
        {
            get { return _istSWEETZentrum; }
            set { _istSWEETZentrum = value; }
        }

        /// <summary>
        /// Dieses Member legt fest, ob das minimale Schema der Insulintherapie angezeigt wird.
        /// </summary>
        private bool _anzeigeMinimalSchemaInsulintherapie;

        [DataMember(Name = "zmininsuli")]
        public bool anzeigeMinimalSchemaInsulintherapie
        {
            get { return _anzeigeMinimalSchemaInsulintherapie; }
            set { _anzeigeMinimalSchemaInsulintherapie = value; }
        }

        /// <summary>
        /// Diese Property drückt aus, ob die Signatur eine Testsignatur ist.
        /// </summary>
        private bool _istTestsignatur;

        [DataMember(Name = "isttest")]
        public bool IstTestsignatur
        {
            get { return _istTestsignatur; }
            set { _istTestsignatur = value; }
        }

        #endregion

        #region Visuelle Umrechnungstexte

        public string hoeheKopfzeileMitEinheit
        {
            get
            {
                // The fixed en-GB culture gives a period as the decimal separator, for example
                // "12.5" plus the unit. This is the text form used for editing.
                return Umrechner.doubleToString(hoeheKopfzeile, new System.Globalization.CultureInfo("en-GB")) + SprachDateien.ladeZeichenKetten("wbPunktKurz");
            }
        }
        public string hoeheKopfzeileAusgabeMitEinheit
        {
            get
            {
                // This form uses the default culture and puts a space before the unit.
                return Umrechner.doubleToString(hoeheKopfzeile) + " " + SprachDateien.ladeZeichenKetten("wbPunktKurz");
            }
        }
        public string hoeheKopfzeileUmrechnungZentimeter
        {
            get
            {
                // The value is rounded to two places, for example 28.35 points becomes about 1 cm
                // on the common scale of 72 points per inch.
                return hoeheKopfzeileAusgabeMitEinheit + " ≙ " + (System.Math.Round(Umrechner.PunktZuZentimeter(hoeheKopfzeile), 2)).ToString() + " " + SprachDateien.ladeZeichenKetten("wbZentimeterKurz");
            }
        }
        public string hoeheKopfzeileUmrechnungInch
        {
            get { return hoeheKopfzeileAusgabeMitEinheit + " ≙ " + (System.Math.Round(Umrechner.PunktZuInch(hoeheKopfzeile), 2)).ToString() + " " + SprachDateien.ladeZeichenKetten("wbInch"); }
        }
        public string toolTipDesktopIcon
        {
            get
            {
                // This dereferences signatur, which needs a loaded signature.
                return ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDesktopIconSignatur", signatur.ToString());
            }
        }

        /// <summary>
        /// Dieses Member stellt die Anzahl der Tage für die Datensicherung mit einem an die Zahl angepassten Zusatz dar ("1 Tag","2 Tage")
        /// </summary>
        public string AnzeigeSicherungsperiode
        {
            get
            {
                // The plural text is used for values above 1, and "wbTag" for 1, 0 and negative
                // values. Example: 7 gives "7" plus the text for "wbTage".
                string WBNAME = Sicherungsperiode > 1 ? "wbTage" : "wbTag";
                return this.Sicherungsperiode.ToString() + " " + SprachDateien.ladeZeichenKetten(WBNAME);
            }
        }


        #endregion

        #region Methoden

        #region Profilunabhängig

        /// <summary>
        /// Dieses Member aktualisiert die Profile.
        /// </summary>
        private void aktualisiereProfile()
        {
            // The reflection filter also finds the bool *Srl wrappers. Their boxed values fail the
            // "as" cast and are skipped, so only the real profile objects are refreshed.
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute))))
            {
                ProfileHintergrund profil = eig.GetValue(this) as ProfileHintergrund;
                if (profil != null)
                    profil.aktualisiereProfil(istSWEETZentrum);
            }
        }

        #endregion

        #region Profile

        /// <summary>
        /// Dieses Member prüft, ob das als <paramref name="schluessel"/> übergebene Profil aktiv ist.
        /// </summary>
        /// <param name="schluessel">Der Profil-Schüssel.</param>
        /// <returns>FALSE für "Profil nicht aktiv"; TRUE für "Profil aktiv"</returns>
        public bool pruefeProfilAktiv(int schluessel)
        {
            bool rueckgabe = false;
            // Only properties whose attribute key equals schluessel are looked at. Both the bool
            // wrapper and the profile property carry the attribute, but GetValue on the bool one
            // is not a ProfileHintergrund, so it is skipped by the "as" cast.
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute)) && ((int)((HintergrundProfilAttribute)Attribute.GetCustomAttribute(eig, typeof(HintergrundProfilAttribute))).profil).Equals(schluessel)))
            {
                ProfileHintergrund profil = eig.GetValue(this) as ProfileHintergrund;
                if (profil != null)
                    rueckgabe = profil.istAktiv;
            }
            return rueckgabe;
        }

        /// <summary>
        /// Dieses Member deaktiviert alle Profile. Dies kann nötig werden, wenn ein einzelnes Profil aktualisiert werden soll und parallel nur das aktuelle Profil aktiv sein darf.
        /// </summary>
        public void deaktiviereProfile()
        {
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute))))
            {
                ProfileHintergrund profil = eig.GetValue(this) as ProfileHintergrund;
                if (profil != null)
                {
                    // The profile is changed in place and then set back through the property, so
                    // its change notification fires for every profile.
                    profil.istAktiv = false;
                    eig.SetValue(this, profil);
                }
            }
        }

        /// <summary>
        /// Dieses Member liest alle als Profile gekennzeichneten Eigenschaften aus Diction aus.
        /// </summary>
        /// <returns>Die ProfileHintergrundListe.</returns>
        public ProfileHintergrundListe ladeListeProfile()
        {
            ProfileHintergrundListe listeProfile = new ProfileHintergrundListe();
            // The list follows the order that GetProperties returns, and null profiles are left
            // out.
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute))))
            {
                ProfileHintergrund profil = eig.GetValue(this) as ProfileHintergrund;
                if (profil != null)
                    listeProfile.Add(profil);
            }
            return listeProfile;
        }

        /// <summary>
        /// Dieses Member übernimmt die in der übergebenen Liste enthaltenen Profile.
        /// </summary>
        /// <param name="lstEingabeprofile">Die zu übernehmenden Profile.</param>
        public void aktualisiereProfile(ProfileHintergrundListe lstEingabeprofile)
        {
            foreach (ProfileHintergrund profil in lstEingabeprofile)
            {
                // Each incoming profile replaces the property whose attribute key matches its
                // schluessel. An incoming profile with no matching key is ignored.
                foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute)) && ((int)((HintergrundProfilAttribute)Attribute.GetCustomAttribute(eig, typeof(HintergrundProfilAttribute))).profil).Equals(profil.schluessel)))
                {
                    ProfileHintergrund ltPROF = eig.GetValue(this) as ProfileHintergrund;
                    // A profile property is only replaced when it already holds a profile. A null
                    // slot is never filled from the list.
                    if (ltPROF != null)
                    {
                        eig.SetValue(this, profil);
                        // The break stops after the first replacement per incoming profile. If the
                        // list holds two profiles with the same key, the later one wins.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Dieses Member prüft, ob irgendein Profil aktiv ist.
        /// </summary>
        /// <returns>FALSE für "kein Profil aktiv"; TRUE für "ein Profil ist aktiv"</returns>
        public bool pruefeProfileAktiv()
        {
            foreach (PropertyInfo eig in GetType().GetProperties().Where(eig => Attribute.IsDefined(eig, typeof(HintergrundProfilAttribute))))
            {
                ProfileHintergrund profil = eig.GetValue(this) as ProfileHintergrund;
                // The scan returns true at the first active profile, and false when every profile
                // is null or inactive.
                if (profil != null)
                {
                    if (profil.istAktiv)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Sonstiges

        /// <summary>
        /// Diese Methode fragt nach, ob die Verschlüsselung deaktiviert werden soll.
        /// </summary>
        /// <returns>TRUE für "Deaktivierung nicht durchführen"; FALSE für "Änderung kann übernommen werden"</returns>
        public bool pruefeDeaktivierungVerschluesselung(bool alterWert, bool neuerWert)
        {
            // Outside validation nothing is blocked, so deserialization can set the stored value
            // without a prompt.
            if (!validierungErlaubt)
                return false;
            // Only the step from on to off is confirmed. Closing the dialog or answering No (the
            // default button) keeps encryption on.
            if (alterWert == true && neuerWert == false)
            {
                if (MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbVerschluesselungNachfrage"), SprachDateien.ladeZeichenKetten("wbVerschluesselungDeaktivieren"), MessageBoxButton.YesNo, MessageBoxResult.No) != MessageBoxResult.Yes)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Diese Methode fragt im Falle der Aktivierung der Anwendersperre bei nur einer Anwendererfassung in der Tabelle
        ///     Anwender.DBF nach.
        /// </summary>
        public bool NachfrageKontensperreAktivierung(bool alterWert, bool neuerWert)
        {
            // Outside validation the answer is always "apply", so loading never opens a dialog or
            // reads the user table.
            if (!validierungErlaubt)
                return true;
            bool istNurEinAnwenderVorhanden = Anwender.ladeAnmeldeDaten().Count == 1;
            // Only the step from off to on with exactly one login record asks for confirmation.
            // Every other combination, including turning it off, is accepted without asking.
            if ((istNurEinAnwenderVorhanden && alterWert == false) && neuerWert == true)
            {
                if (MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbBenutzerSperrenNachfrage"), SprachDateien.ladeZeichenKetten("wbBenutzerSperrenAktivieren"), MessageBoxButton.YesNo, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        #endregion

        #region Allgemein

        #region Standardwerte

        /// <summary>
        ///     Diese Funktion legt die Standardwerte (ausgehend von der geladenen Tabelle) fest.
        /// </summary>
        private void setzeStandardwerte()
        {
            // The reader type must be set before setzePortTastatur, which reads it to decide the
            // port.
            if(artLesegeraet == null)
            {
                artLesegeraet = DictionArtLesegeraet.holeOptionKeinLesegeraet();
            }
            // This is called again after the reader type is set. A stored keyboard reader then
            // gets its keyboard port even when the setter was not run on the load path.
            setzePortTastatur(artLesegeraet);
            // Profiles are refreshed against the SWEET flag. This depends on istSWEETZentrum
            // already being deserialized, which is true once loading has finished.
            aktualisiereProfile();
            if(ZeitpunktDatensicherung == null)
            {
                ZeitpunktDatensicherung = DatensicherungZeitpunkt.holeOptionStandard();
            }
        }

        /// <summary>
        /// Dieses Member setzt den Port auf Tastatur, wenn als Lesegerät eine Cherry-Tastatur gewählt ist.
        /// </summary>
        /// <param name="artLesegeraet">Die Art des Lesegeräts</param>
        private void setzePortTastatur(DictionArtLesegeraet artLesegeraet)
        {
            if (DictionArtLesegeraet.istCherryTastatur(artLesegeraet))
            {
                portLesegeraet = DictionPortLesegeraet.holeOptionTastatur();
            }
        }

        #endregion

        #region Datensicherung

        /// <summary>
        /// Dieses Member prüft, ob eine Sicherung des vorhandenen Datenbestands gemäß der hinterlegten Datensicherungseinstellungen erfolgen soll.
        /// </summary>
        /// <param name="startEnde">Beginn oder Ende des Programms</param>
        /// <returns>FALSE für "keine Sicherung erstellen"</returns>
        public bool sollSicherungErstelltWerden(AuflistungenAllgemein.StartEnde startEnde)
        {
            bool sicherungErstellen = false;
            bool sammeldatensicherung = false;
            switch (startEnde)
            {
                case AuflistungenAllgemein.StartEnde.Start:
                    sammeldatensicherung = DatensicherungZeitpunkt.IstZeitpunktStart(ZeitpunktDatensicherung);
                    break;
                case AuflistungenAllgemein.StartEnde.Ende:
                    sammeldatensicherung = DatensicherungZeitpunkt.IstZeitpunktBeenden(ZeitpunktDatensicherung);
                    break;
                // Keins (no phase) never triggers a backup.
                case AuflistungenAllgemein.StartEnde.Keins:
                    //Bleibt auf FALSE
                    break;
            }
            // A period of 0 or less turns the date check off completely, even when the chosen time
            // matches.
            if (sammeldatensicherung && Sicherungsperiode > 0)
            {
                DateTime ltDatum;
                DateTime? letzteSicherung = Registry.HoleDatumDatensicherung();
                // The period is taken as whole days. Example: last backup on day 10 at 08:00 with
                // a period of 7 gives a due time of day 17 at 08:00.
                TimeSpan ltTimeSpan = new TimeSpan(Sicherungsperiode, 00, 00, 00);
                // With no stored backup date the due time is now, so a backup is offered on the
                // first matching start or end.
                ltDatum = DateTime.Now;
                if (letzteSicherung != null && letzteSicherung.HasValue)
                {
                    ltDatum = Umrechner.datetimeNullableToDatetime(letzteSicherung).Add(ltTimeSpan);
                }
                if (DateTime.Now >= ltDatum)
                {
                    // Automatic mode skips the question. Otherwise only a Yes answer to the
                    // reminder creates a backup.
                    if (DatensicherungAutomatisch)
                        sicherungErstellen = true;
                    else if (MeldungFrage.meldungFrage(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDatensicherungErinnerung", AnzeigeSicherungsperiode), SprachDateien.ladeZeichenKetten("wbErinnerungDatensicherung")) == MessageBoxResult.Yes)
                    {
                        sicherungErstellen = true;
                    }
                }
            }
            return sicherungErstellen;
        }

        #endregion

        #region Prüfungen

        /// <summary>
        /// Dieses Member stellt die Art der Installation im Dictionobjekt fest, um entsprechend reagieren zu können.
        /// </summary>
        /// <returns>ArtInstallation.Vollversion o. ArtInstallation.Demo o. ArtInstallation.Test</returns>
        public AuflistungenAllgemein.ArtInstallation ErmittleArtInstallation()
        {
            // A demo signature wins over the test flag, so a demo installation with the test flag
            // set still reports Demo.
            if (signatur.IstDemo())
            {
                return AuflistungenAllgemein.ArtInstallation.Demo;
            }
            // The field is read directly, so this matches the deserialized "isttest" value.
            if (_istTestsignatur == true)
            {
                return AuflistungenAllgemein.ArtInstallation.Test;
            }
            return AuflistungenAllgemein.ArtInstallation.Vollversion;
        }


        #endregion

        #region Datenbank-Methoden

        /// <summary>
        /// The table label is resolved once, when the class is first used, so a later language
        /// change does not update it.
        /// </summary>
        public static string bezeichnungTabelle = SprachDateien.ladeZeichenKetten("tblSystemDiction");
        /// <summary>
        ///     Diese statische Methode wird genutzt, um die Dictiondaten zu laden.
        /// </summary>
        public static Diction ladeDaten(bool fehlermeldungenUnterdruecken = false)
        {
            // Loading uses the "datenzugriff" function on the system table and reads one record.
            Diction ltDiction =
                new DatenbehaelterDBF<DictionListe, Diction>()
                {
                    vfpFunktion = "datenzugriff",
                    xmlDatenVertrag = XMLALIAS,
                    tabelle = TABELLE,
                    FehlermeldungenUnterdruecken = fehlermeldungenUnterdruecken
                }.ladeDatensatz();
            // Defaults are filled in after deserialization because the serialized setters do not
            // replace missing options. Callers of ladeDaten therefore never see a null reader type
            // or a null backup time.
            ltDiction.setzeStandardwerte();
            return ltDiction;
        }

        #region Abfragevorgang

        /// <summary>
        /// Diese statische Methode dient dazu, über eine FoxPro-Datenbankfunktion sämtliche aktuell verfügbaren
        /// Einrichtungen abzufragen und als DictionListe-Objekt zurückzugeben.
        /// </summary>
        /// <returns>Die Einrichtungsliste als DictionListe-Objekt.</returns>
        public static DictionListe ladeKliniken()
        {
            // This uses the shared static client. The overload takes an explicit client for other
            // connections.
            return ladeKliniken(ServerStatisch.funktionenClient);
        }

        public static DictionListe ladeKliniken(QuaroVioServerDiensteClient funktionenClient)
        {
            // The "as" cast yields null when the data layer returns a different list type.
            DictionListe ltDictionen =
                new DatenbehaelterDBF<DictionListe, Diction>(funktionenClient)
                {
                    vfpFunktion = "ladekliniken",
                    xmlDatenVertrag = XMLALIAS,
                    tabelle = TABELLE
                }.ladeListe() as DictionListe;
            return ltDictionen;
        }

        #endregion

        /// <summary>
        /// Diese Methode wird genutzt, um die Systemdaten in die Diction-Tabelle zu speichern.
        /// </summary>
        public static void speichereDaten(Diction diction)
        {
            // The single record is wrapped in a list and saved through "speichesystemmenue".
            DatenbehaelterUntersuchungsdaten.speichereDatensatzSystem<DictionListe, Diction>(new DictionListe() { diction }, "speichesystemmenue", XMLALIAS);
        }

        #endregion

        #endregion

        #endregion
    }
}
