using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using COMAdmin;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenFehler;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenInstallation;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.AttributKlassen.Installation;
using QuaroVio.Allgemein.Austausch;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Collection;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.NetzwerkKommunikation;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Allgemein.Funktionen.ZeitKommunikation;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;
using QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung;
using QuaroVio.Client.Allgemein.Objekte;
using QuaroVio.Client.Allgemein.Varianten.PopupAnzeigen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Installation;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.DatenKontrakt;
using QuaroVioProgrammLader.Ansichten;
using QuaroVioProgrammLader.ViewModels;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;

#pragma warning disable SA1597

namespace QuaroVioProgrammLader.ViewModels
{
    /// <summary>
    /// Viewmodel für die Ladesequenzen.
    /// </summary>
    public class LadeProgrammViewModel : VmBasis, IAnmeldungRueckruf
    {
        /// <summary>
        /// Name der Nachrichtenschlange zur Kommunikation zwischen Datenbankupdate und Ladeprogramm.
        /// </summary>
        private const string NAMEDPVDATENBANKNACHRICHTENSCHLANGE = ".\\Private$\\DPVDATENBANKQUEUE";

        /// <summary>
        /// Ergebniscode wenn die Installation aufgrund fehlender Voraussetzugen abbricht.
        /// </summary>
        private const int MSIFEHLERNUMMERFEHLENDEVORAUSSETZUNGEN = 17031;

        /// <summary>
        /// Index der aktuell angezeigten Seite.
        /// </summary>
        private int _seite;

        /// <summary>
        /// Aktuell angezeigte Seite.
        /// </summary>
        private seitenInstallation _aktuelleSeite;

        /// <summary>
        /// wird nicht wirklich benutzt .
        /// </summary>
        private typInstallation _typInstallation;

        /// <summary>
        /// Gibt an, ob eine Version des Servers älter als die installierte ist.
        /// veraltete Version eines
        /// Servers
        /// </summary>
        private bool _serverVorherigeVersion;

        /// <summary>
        /// Gibt an, ob eine Version des Clients älter als die installierte ist.
        /// Variable die auf eine..
        /// veraltete Version eines
        /// Clients
        /// </summary>
        private bool _clientVorherigeVersion;

        /// <summary>
        /// Gibt an, ob der Einzelplatz installiert ist.
        /// </summary>
        private bool _installationVorhandenEinzelplatz;

        /// <summary>
        /// Gibt an, ob der Server installiert ist.
        /// </summary>
        private bool _installationVorhandenServer;

        /// <summary>
        /// Gibt an, ob der Client installiert ist.
        /// </summary>
        private bool _installationVorhandenClient;

        /// <summary>
        /// Gibt an, ob eine Installation nur des Clients gewünscht ist. Wird zum Beispiel benötigt für Updates.
        /// </summary>
        private bool _nurClientInstallation;

        /// <summary>
        /// Gibt an ob die Installation ohne Gui durchgeführt werden soll.
        /// Gibt an, ob die Installation ohne Benutzerinteraktion stattfindet.
        /// </summary>
        private bool _stilleInstallation;

        /// <summary>
        /// Gibt an ob die Deinstallation ohne Gui durchgeführt werden soll, was zum Beispiel beim Neuaufsetzen von managed Clients durchgeführt werden soll.
        /// </summary>
        private bool _stilleDeinstallation;

        /// <summary>
        /// Gibt an, ob während eines Updates ein Fehler aufgetreten ist.
        /// </summary>
        private bool _fehlerWaehrendUpdate;

        /// <summary>
        /// Installationsart (Download Infodaten, Datenbankupdate usw..).
        /// </summary>
        private artenInstallation _installationsArt;

        /// <summary>
        /// Landessprache,die für die Meldungen innerhalb des Installationsprogrammes benutzt wird.
        /// </summary>
        private ResourceDictionary _woerterbuchInstallation;

        /// <summary>
        /// Gibt an, ob eine ältere Programmversion installiert ist.
        /// </summary>
        private bool _downgrade;

        /// <summary>
        /// Test ob Server setup betrachtet.
        /// </summary>
        private bool _serverBetrachtet;

        /// <summary>
        /// Test ob Client (oder Einzelplatz) Setup betrachtet.
        /// </summary>
        private bool _clientBetrachtet;

        /// <summary>
        /// Named Pipe zum Empfangen von Benachrichtigungen aus den benachrichtigung_Datenbankupdate.
        /// </summary>
        private NamedPipeServerStream _leitung;

        /// <summary>
        /// Status der Installationsseite innerhalb der vier Installationszustände.
        /// freigegeben für..
        /// Zustände zur Durchführung einer
        /// Installation.
        /// </summary>
        private statusInstallation state;

        /// <summary>
        /// Aktuell von der Ladesequenz ausgeführter Programmteil.
        /// </summary>
        private string _aktuelleAktion;

        /// <summary>
        /// Gibt die gerade aktiveSprache an.
        /// Gibt an, welche Sprache von der Ladesequenz benutzt wird.
        /// </summary>
        private Sprache _aktulleSprache;

        /// <summary>
        /// Aktuelle Nachricht aus Installationsprogramm.
        /// </summary>
        private string _installationsMeldung;

        /// <summary>
        /// Gesamtfortschritt bei der Installation.
        /// </summary>
        private int _gesamtFortschritt;

        /// <summary>
        /// lesbarer Text zur Art der Installation.
        /// </summary>
        private string _artDerInstallation;

        /// <summary>
        /// Installationsoption (zum Beispiel Programmordner usw.).
        /// gewählte Installationsoption [Client|Server|Einzelplatz].
        /// </summary>
        private OptionenInstallation _installationsOption;

        /// <summary>
        /// Übersettzter Text zu Abschlussmeldung der Installation.
        /// </summary>
        private string _textInstallationFertig;

        /// <summary>
        /// Übersetzter Text zu Abschlussmeldung.
        /// </summary>
        private string _textInfoInstallationFertig;

        /// <summary>
        /// Einstellungen zur Kommunikation WCF.
        /// </summary>
        private EinstellungenKommunikation _einstellKomm;

        /// <summary>
        /// Pfad wo das Programm installiert werden soll.
        /// </summary>
        private string _installationsPfad;

        /// <summary>
        /// Steuerelement (Rollerballki) zur Anzeige dass was läuft.
        /// </summary>
        private Visibility _denktGerade;

        /// <summary>
        /// Kann die Installation starten?.
        /// </summary>
        private bool _installationMoeglich;

        /// <summary>
        /// Kann die Deinstallation starten?.
        /// </summary>
        private bool _deinstallationMoeglich;

        /// <summary>
        /// Gibt an, ob bereits die Software installiert ist.
        /// </summary>
        private bool _bereitsInstalliert;

        /// <summary>
        /// Die am Server aktuell angemeldeten Benutzer.
        /// </summary>
        private IEnumerable<DPVBenutzer> _aktuellAngemeldeteBenutzer;

        /// <summary>
        /// Liste der Optionen zu Installationsarten (z.B. Programmordner).
        /// </summary>
        private OptionenInstallationListe _lstOptionenInstallation;

        /// <summary>
        /// WiX Wert, sagt aus ob Net Framework vorhanden ist.
        /// </summary>
        private bool _installationNetFrameworkNichtVorhanden;

        /// <summary>
        /// Kommando zur Installation.
        /// Relaycommand für Installationsroutine.
        /// </summary>
        private RelayCommand _installationsKommando;

        /// <summary>
        /// Kommando zur Deinstallation.
        /// Relaycommand für DeinstallationsKommando.
        /// </summary>
        private RelayCommand _deinstallationKommando;

        /// <summary>
        /// Kommando zur Updatedurchführung.
        /// Relaycommand für UpdateAusführen.
        /// </summary>
        private RelayCommand _updateKommando;

        /// <summary>
        /// Relaycommand für Beenden Kommando.
        /// </summary>
        private RelayCommand _beendenKommando;

        /// <summary>
        /// Relaycommand für NavigateZurueck.
        /// Kommando für Navigation zurueck.
        /// </summary>
        private RelayCommand _navigationZurueckKommando;

        /// <summary>
        /// Relaycommand für Navigation vorwärts.
        /// </summary>
        private RelayCommand _navigatinVorwaertsKommando;

        /// <summary>
        /// Relaycommand für ListeDPVBenutzerAktualisierenKommando.
        /// </summary>
        private RelayCommand _listeDPVBenutzerAktualisierenKommando;

        /// <summary>
        /// Relaycommand für pfadAuswahl.
        /// Relaycommand für Installationsverzeichnisauswahl.
        /// </summary>
        private RelayCommand _pfadAuswahlKommando;

        /// <summary>
        /// Relaycommand für AbbrechenKommando.
        /// </summary>
        private RelayCommand _abbrechenKommando;

        /// <summary>
        /// Relaycommand für PortSucheKommando.
        /// </summary>
        private RelayCommand _portSucheKommando;

        /// <summary>
        /// Relaycommand für EmailKommando.
        /// </summary>
        private RelayCommand _emailKommando;

        /// <summary>
        /// Kommando zum Speichern des Protokoll.
        /// </summary>
        private RelayCommand _protokollSpeichernKommando;

        /// <summary>
        /// Gibt die zu verwendende Windowshandle an (wird im Codebehind gesetzt).
        /// Erhalten des Fensterhandles aus dem Codebehind.
        /// </summary>
        public IntPtr viewWindowHandle { get; set; }

        /// <summary>
        /// Gibt die aktuelle Installationphase an.
        /// Zustand der Installtionsphase [Neu|Initialisiert|Erkannt|Angewandt].
        /// </summary>
        public statusInstallation State
        {
            get => state;

            set
            {
                if (state != value)
                {
                    state = value;
                    HinweisEigenschaftGeaendert("State");
                }
            }
        }

        /// <summary>
        /// Gibt die vorherige Installationsphase.
        /// Zustand der Installtionsphase [Neu|Initialisiert|Erkannt|Angewandt].
        /// </summary>
        public statusInstallation PreApplyState { get; set; }

        /// <summary>
        /// Gibt die aktuell durchzuführende Option.
        /// Installationsoption, welche ausgeführt werden sollen [Installieren|Entfernen|Reparieren].
        /// </summary>
        public LaunchAction PlannedAction { get; set; }

        /// <summary>
        /// Gibt die aktuelle Aktion der Ladesequenz wieder.
        /// Aktuelle Aktion beim Einlesen des Bundle.
        /// </summary>
        public string aktuelleAktion
        {
            get => _aktuelleAktion;

            set
            {
                _aktuelleAktion = value;
                Ladeprogramm.Engine.Log(LogLevel.Verbose, "ppp Aktuelle Aktion " + value);
                HinweisEigenschaftGeaendert("aktuelleAktion");
            }
        }

        /// <summary>
        /// Die Sprachen.
        /// Liste der zu bestückender Sprachen.
        /// </summary>
        public SpracheListe sprachen
        {
            get => _sprachen;

            set
            {
                _sprachen = value;
                HinweisEigenschaftGeaendert("sprachen");
            }
        }

        /// <summary>
        /// Gibt die aktuelle Programmsprache (en-GB, de-CH..) an.
        /// Ausgewählte Sprache.
        /// </summary>
        public Sprache aktuelleSprache
        {
            get => _aktulleSprache;

            set
            {
                new Spracheinstellungen().WaehleSprache(value.sprachdatei);
                _aktulleSprache = value;
                artDerInstallation = SprachDateien.ladeZeichenKetten(SprachDateien.ladeWoerterbuchEintragAusEnum(_installationsArt));
                HinweisEigenschaftGeaendert("aktuelleSprache");
                var uriWoerterbuchInstallationsProgramm = "QuaroVioProgrammLader.ViewModels;component/Ressourcen/Sprachdateien/installation_#<?>#.xaml".Replace("#<?>#", value.sprachdatei);
                lstOptionenInstallation = OptionenInstallation.ladeListe();
                _woerterbuchInstallation = new ResourceDictionary();
                Uri uriOriginal = null;
                try
                {
                    uriOriginal = new Uri(uriWoerterbuchInstallationsProgramm, UriKind.RelativeOrAbsolute);
                    _woerterbuchInstallation.Source = uriOriginal;
                }
                catch (Exception)
                {
                    uriWoerterbuchInstallationsProgramm = "QuaroVioProgrammLader.ViewModels;component/Ressourcen/Sprachdateien/installation_#<?>#.xaml".Replace("#<?>#", "en-GB");
                    uriOriginal = new Uri(uriWoerterbuchInstallationsProgramm, UriKind.RelativeOrAbsolute);
                    _woerterbuchInstallation.Source = uriOriginal;
                }
            }
        }

        /// <summary>
        /// Gibt die aktuelle Installationsmeldung wieder.
        /// aktuelle Meldung über den Installationsfortschritt.
        /// </summary>
        public string installationsMeldung
        {
            get => _installationsMeldung;

            set
            {
                _installationsMeldung = value;
                HinweisEigenschaftGeaendert("installationsMeldung");
            }
        }

        /// <summary>
        /// Gibt den Gesamtfortschritt der Installation wieder.
        /// Gesamtfortschritt der Installation.
        /// </summary>
        public int gesamtFortschritt
        {
            get => _gesamtFortschritt;

            set
            {
                if (value > _gesamtFortschritt)
                {
                    _gesamtFortschritt = value;
                }

                HinweisEigenschaftGeaendert("gesamtFortschritt");
            }
        }

        /// <summary>
        /// Gibt die angezeigte Bezeichnung der Installationsart wieder.
        /// Lesbarer Text der Installationsart.
        /// </summary>
        public string artDerInstallation
        {
            get => _artDerInstallation;

            set
            {
                _artDerInstallation = value;
                HinweisEigenschaftGeaendert("artDerInstallation");
            }
        }

        /// <summary>
        /// Gibt was installiert werden soll. Hierauf basierend wird gesteuert ob etwas im Registry zu schreiben ist.
        /// gewählte Installationsoption [Client|Server|Einzelplatz].
        /// </summary>
        [InstallationSeiteValidierungAttribute(seitenInstallation.SeitePfad)]
        public OptionenInstallation installationsOption
        {
            get => _installationsOption;

            set
            {
                _installationsOption = value;
                _installationsArt = (artenInstallation)value.schluessel;
                artDerInstallation = SprachDateien.ladeZeichenKetten(SprachDateien.ladeWoerterbuchEintragAusEnum(_installationsArt));
                HinweisEigenschaftGeaendert("installationsOption");
            }
        }

        /// <summary>
        /// Text wenn die Installation abgeschlossen ist.
        /// übersetzter Text bei erfolgreicher Installation.
        /// </summary>
        public string textInstallationFertig
        {
            get => _textInstallationFertig;

            set
            {
                _textInstallationFertig = value;
                HinweisEigenschaftGeaendert("textInstallationFertig");
            }
        }

        /// <summary>
        /// Text wenn die Installation abgeschlossen ist.
        /// übersetzter Text Info bei erfolgreicher Installation.
        /// </summary>
        public string textInfoInstallationFertig
        {
            get => _textInfoInstallationFertig;

            set
            {
                _textInfoInstallationFertig = value;
                HinweisEigenschaftGeaendert("textInfoInstallationFertig");
            }
        }

        /// <summary>
        /// Einstellungen für Kommunikation + weitere Programmeigenschaften..
        /// Einstellungen zur Kommunikation.
        /// </summary>
        public EinstellungenKommunikation einstellKomm
        {
            get => _einstellKomm;

            set
            {
                _einstellKomm = value;
                HinweisEigenschaftGeaendert("einstellKomm");
            }
        }

        /// <summary>
        /// Der gewünschte Installationspfad.
        /// gewählter Pfad zur Installation.
        /// </summary>
        public string installationsPfad
        {
            get => _installationsPfad;

            set
            {
                _installationsPfad = value;
                HinweisEigenschaftGeaendert("installationsPfad");
            }
        }

        /// <summary>
        /// gibt an, ob eine MSI Aktion läuft [collapsed|visible].
        /// anzeigen ob rollerball für Fortschritt einer Installation benutzt werden soll.
        /// </summary>
        public Visibility denktGerade
        {
            get => _denktGerade;

            set
            {
                _denktGerade = value;
                HinweisEigenschaftGeaendert("denktGerade");
            }
        }

        /// <summary>
        /// gibt an ob die Installation starten kann [true|false].
        /// Anzeigen ob die Installation gestartet werden kann.
        /// </summary>
        public bool installationMoeglich
        {
            get => _installationMoeglich;

            set
            {
                _installationMoeglich = value;
                HinweisEigenschaftGeaendert("installationMoeglich");
            }
        }

        /// <summary>
        /// gibt an ob die Deinstallation starten kann  [true|false].
        /// Anzeigen ob die Deinstallation gestartet werden kann.
        /// </summary>
        public bool deinstallationMoeglich
        {
            get => _deinstallationMoeglich;

            set
            {
                _deinstallationMoeglich = value;
                HinweisEigenschaftGeaendert("deinstallationMoeglich");
            }
        }

        /// <summary>
        /// gibt an ob die Software schon vorhanden ist [true|false].
        /// Gibt an ob das Programm bereits installiert ist.
        /// </summary>
        public bool bereitsInstalliert
        {
            get => _bereitsInstalliert;

            private set
            {
                _bereitsInstalliert = value;
                HinweisEigenschaftGeaendert("_bereitsInstalliert");
            }
        }

        /// <summary>
        /// Ruft die am Server aktuell angemeldeten Benutzer ab oder legt diese fest.
        /// </summary>
        public IEnumerable<DPVBenutzer> aktuellAngemeldeteBenutzer
        {
            get => _aktuellAngemeldeteBenutzer;

            private set
            {
                _aktuellAngemeldeteBenutzer = value;
                HinweisEigenschaftGeaendert("aktuellAngemeldeteBenutzer");
            }
        }

        /// <summary>
        /// Gibt den Text für das Tooltips aus.
        /// Liste der Tooltiptexte.
        /// </summary>
        public ToolTipTexte textToolTipBenachrichtigungUpdate
        {
            get { return _erstelleToolTipTextBenachrichitungUpdate(); }
        }

        /// <summary>
        /// Gibt die Ladesequenz wieder.
        /// Zugriffsmöglichkeit auf Ladeprogramm [Engine, ausgelesene Parameter..].
        /// </summary>
        public QuaroVioLadeProgramm Ladeprogramm { get; private set; }

        /// <summary>
        /// Gibt die Liste der zu anzeigenden Installationsoptionen an.
        /// Liste der Installationsoptionen.
        /// </summary>
        public OptionenInstallationListe lstOptionenInstallation
        {
            get => _lstOptionenInstallation;

            set { _lstOptionenInstallation = value; }
        }

        /// <summary>
        /// Gibt an, ob eine Benachrichtigung an angemeldete Benutzer zu senden.
        /// Menuepunkt Datenbankupdate wurde auf der Seite Zusatzeinstellungen aktiviert.
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public bool meldungenDatenbankupdateAnzeigen { get => _meldungenDatenbankupdateAnzeigen; set => _meldungenDatenbankupdateAnzeigen = value; }

        /// <summary>
        /// Gibt an ob der Checkbutton die Benachrichtigung Datenbankupdate anzeigen soll, zum Beispiel wenn ein Update durchgeführt wird.
        /// </summary>
        /// <value>
        /// Die Sichtbarkeit Option Benachrichtigung Datenbankupdate anzeigen.
        /// </value>
        // ReSharper disable once UnusedMember.Global
        public Visibility sichtbarkeitOptionDatenbankupdateAnzeigen
        {
            get
            {
                if (_installationsArt != artenInstallation.ServerClientClient)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// gibt an, ob die Installation gestartet werden kann (wird von der Ladesequenz gesetzt).
        /// gibt an ob Netframework nicht vorhanden ist (von Ladesequenz abgeschätzt).
        /// </summary>
        public bool installationNetFrameworkNichtVorhanden { get => _installationNetFrameworkNichtVorhanden; set => _installationNetFrameworkNichtVorhanden = value; }

        /// <summary>
        /// Installationsvorgang starten.
        /// Kommando zur Installation.
        /// </summary>
        public RelayCommand installationsKommando => _installationsKommando ?? (_installationsKommando = new RelayCommand(InstallationAusfuehren, kannInstalliertWerden));

        /// <summary>
        /// Deinstallation starten.
        /// Kommando zur Deinstallation.
        /// </summary>
        public RelayCommand deinstallationKommando => _deinstallationKommando ?? (_deinstallationKommando = new RelayCommand(DeinstallationAusfuehren, kannDeinstalliertWerden));

        /// <summary>
        /// Update starten.
        /// Kommando zur Updateausführung.
        /// </summary>
        public RelayCommand updateKommando => _updateKommando ?? (_updateKommando = new RelayCommand(UpdateDurchfuehren, kannInstalliertWerden));

        /// <summary>
        /// Programm beenden.
        /// Kommando für Beenden.
        /// </summary>
        public RelayCommand beendenKommando => _beendenKommando ?? (_beendenKommando = new RelayCommand(BeendenAusfuehren, kannAbgebrochenWerden));

        /// <summary>
        /// Navigation zurück.
        /// Parameterloses Kommando für Ladeprogramm zurück.
        /// </summary>
        public RelayCommand navigationZurueckKommando => _navigationZurueckKommando ?? (_navigationZurueckKommando = new RelayCommand(navigationZurueck, navigationZurueckMoeglich));

        /// <summary>
        /// Navigation vorwärts.
        /// Parameterloses Kommando für Ladeprogramm weiter.
        /// </summary>
        public RelayCommand navigationVorwaertsKommando => _navigatinVorwaertsKommando ?? (_navigatinVorwaertsKommando = new RelayCommand(navigationVorwaerts, navigationVorwaertsMoeglich));

        /// <summary>
        /// Liste der am File server angemeldeten Benutzer neueinlesen.
        /// </summary>
        public RelayCommand listeDPVBenutzerAktualisierenKommando => _listeDPVBenutzerAktualisierenKommando ?? (_listeDPVBenutzerAktualisierenKommando = new RelayCommand(ladeAngemeldeteBenutzerNeu));

        /// <summary>
        /// Installationspfad festlegen.
        /// </summary>
        public RelayCommand pfadAuswahlKommando => _pfadAuswahlKommando ?? (_pfadAuswahlKommando = new RelayCommand(pfadAuswaehlen));

        /// <summary>
        /// Installation abbrechen.
        /// </summary>
        public RelayCommand abbrechenKommando => _abbrechenKommando ?? (_abbrechenKommando = new RelayCommand(abbrechen, kannAbgebrochenWerden));

        /// <summary>
        /// nächste freie Portnummer finden.
        /// </summary>
        public RelayCommand portSucheKommando => _portSucheKommando ?? (_portSucheKommando = new RelayCommand(portSuche));

        /// <summary>
        /// eMail an Support erstellen.
        /// </summary>
        public RelayCommand emailKommando => _emailKommando ?? (_emailKommando = new RelayCommand(emailErstellen));

        /// <summary>
        /// Protokolldateien sichern.
        /// </summary>
        public RelayCommand protokollSpeichernKommando => _protokollSpeichernKommando ?? (_protokollSpeichernKommando = new RelayCommand(protokollSpeichern));

        /// <summary>
        /// Liste von Dateieinträgen, die zum Support gesendet werden können.
        /// </summary>
        private readonly List<string> _lstProtokollDateien;

        /// <summary>
        /// Umgang mit fehlenden Voraussetzungen: Installation fortführen; abgebrochen wird nur, wenn BurnInstallationPrereq=2 (InstallationAbbruch) übergeben ist.
        /// </summary>
        private readonly umgangVoraussetzungen _umgangInstallationVoraussetzungen = umgangVoraussetzungen.InstallationFortfuehren;

        /// <summary>
        /// Die Sprachen.
        /// Liste der relevanten Sprachen.
        /// </summary>
        private SpracheListe _sprachen;

        /// <summary>
        /// gibt an, ob die Meldungen zu Benachrichtigung Datenbankupdate anzuzeigen sind.
        /// </summary>
        private bool _meldungenDatenbankupdateAnzeigen;

        /// <summary>
        /// Konstruktor anlegen.
        /// </summary>
        /// <param name="ladeprogramm">Objekt für Access zur Ladesequenz.</param>
        public LadeProgrammViewModel(QuaroVioLadeProgramm ladeprogramm)
        {
            this.Ladeprogramm = ladeprogramm;
            this._lstProtokollDateien = new List<string>();
            this._sprachen = Sprache.ladeSprachen();
            this._meldungenDatenbankupdateAnzeigen = true;

            try
            {
                this.gesamtFortschritt = 0;
                var aktSprache = Sprache.holeSprache(CultureInfo.CurrentCulture.Name);
                this._lstProtokollDateien.Add("WixBundleLog");                  //// Bootstrapper Anwendung
                this._lstProtokollDateien.Add("LogDestinationServer");          //// Server MSI
                this._lstProtokollDateien.Add("LogDestinationClient");          //// Client MSI

                // Versuch aktuelle Systemsprache Installer zu setzen
                if (aktSprache != null)
                {
                    this.aktuelleSprache = aktSprache;
                }
                else
                {
                    this.aktuelleSprache = Sprache.holeSprache("en-GB");        //// Fallback Englisch
                }

                this.sprachen = Sprache.ladeSprachen();

                // Prüfung auf Betriebssystem
                if (Environment.OSVersion.Version.Major < 6)
                {
                    QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteBetriebssystemVeraltet());
                    return;
                }

                this.einstellKomm = new EinstellungenKommunikation();
                this.denktGerade = Visibility.Collapsed;
                this.Ladeprogramm.ApplyComplete += this.BeimApplyComplete;
                this.Ladeprogramm.DetectPackageComplete += this.BeimPruefenPaketVollstaendig;
                this.Ladeprogramm.DetectRelatedMsiPackage += this.HandleExistingPackageDetected;
                this.Ladeprogramm.DetectComplete += this.BeiDetectComplete;
                this.Ladeprogramm.PlanComplete += this.BeimPlanVollstaendig;
                this.Ladeprogramm.Error += this.BeiFehler;
                this.Ladeprogramm.DetectBegin += this.OnDetectBegin;
                this.Ladeprogramm.DetectRelatedBundle += this.OnDetectRelatedBundle;
                this.Ladeprogramm.PlanPackageBegin += this.OnPlanPackageBegin;
                this.Ladeprogramm.ApplyBegin += this.OnApplyBegin;
                this.Ladeprogramm.CacheAcquireBegin += this.OnCacheAcquireBegin;
                this.Ladeprogramm.CacheAcquireComplete += this.OnCacheAcquireComplete;
                this.Ladeprogramm.ExecutePackageBegin += this.OnExecutePackageBegin;
                this.Ladeprogramm.ExecutePackageComplete += this.OnExecutePackageComplete;
                this.Ladeprogramm.ResolveSource += this.OnResolveSource;
                this.Ladeprogramm.ExecuteMsiMessage += this.OnExecuteMsiMessage;
                this.Ladeprogramm.ExecuteProgress += this.OnExecuteProgress;
                this.Ladeprogramm.PlanBegin += this.OnPlanBegin;
                this.Ladeprogramm.PlanPackageComplete += this.OnPlanPackageComplete;
                this.Ladeprogramm.Progress += this.OnProgress;
                this.Ladeprogramm.CacheAcquireProgress += this.OnChacheAcquireProgress;
                this.Ladeprogramm.CacheComplete += this.OnCacheComplete;
                this.Ladeprogramm.DetectUpdateBegin += this.OnDetectUpdateBegin;
                this.ermittleNurClientInstallation();

                #region Prüfung auf Parametereingabe

                var parameter = this.Ladeprogramm.Command.GetCommandLineArgs();
                if (parameter.Length != 0)
                {
                    this._stilleInstallation = true;
                    foreach (var schalter in parameter)
                    {
                        if (schalter.ToLower() == "uninstall")
                        {
                            this._stilleDeinstallation = true;
                            continue;
                        }

                        var schluesselnamen = schalter.Split(new char[] { '=' });
                        var schalter1 = schluesselnamen[0];
                        var schalter2 = schluesselnamen[1];
                        switch (schalter1)
                        {
                            case "BurnInstallationsVz":
                                this.installationsPfad = schalter2;
                                break;
                            case "BurnInstallationPort":
                                this.einstellKomm.serverPort = Convert.ToInt16(schalter2);
                                break;
                            case "BurnInstallationIP":
                                this.einstellKomm.serverIp = schalter2;
                                break;
                            case "BurnInstallationSprache": this.aktuelleSprache = Sprache.holeSprache(schalter2);
                                break;
                            case "BurnInstallationTyp": this._installationsArt = (artenInstallation)Convert.ToInt16(schalter2);
                                break;
                            case "BurnInstallationPrereq": this._umgangInstallationVoraussetzungen = (umgangVoraussetzungen)Convert.ToInt16(schalter2);
                                break;
                        }
                    }
                }
                else
                {
                    this.installationsPfad = Path.Combine(this.ladeWindowsStandardProgrammeVerzeichnis(), @"EvveLor\QuaroVio");

                    // Installationsverzeichnis auslesen
                    var regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EVVELOR\QuaroVio\QuaroVioDirServer", false);
                    var verzeichnisMitDateien = string.Empty;
                    if (regKey != null)
                    {
                        verzeichnisMitDateien = (string)regKey.GetValue("QuaroVioServerDir");
                        if (!string.IsNullOrEmpty(verzeichnisMitDateien))
                        {
                            this.installationsPfad = Path.GetFullPath(verzeichnisMitDateien);
                        }
                    }
                    else
                    {
                        var regKey2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\EVVELOR\QuaroVio\QuaroVioDirClient", false);
                        if (regKey2 != null)
                        {
                            verzeichnisMitDateien = (string)regKey2.GetValue("QuaroVioClientDir");
                            if (!string.IsNullOrEmpty(verzeichnisMitDateien))
                            {
                                this.installationsPfad = Path.GetFullPath(verzeichnisMitDateien);
                            }
                        }
                    }

                    // Auslesen Confwerte aus existierenden quarovio.exe.config
                    this.setzeWCFKommunikation();
                    this.installationsOption = OptionenInstallation.holeOption("0");
                }
                #endregion

                this.beendeComPlusApplication();
            }
            catch (Exception e)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "in catch " + e);
                Fehlermeldungen.meldungNormal(e);
            }
        }

        /// <summary>
        /// Startet die Pipe zum Empfangen von Daten.
        /// </summary>
        private void startePipe()
        {
            try
            {
                var pipeSecurity = new PipeSecurity();
                var pipeAccessRule = new PipeAccessRule(Benutzerrechte.ladeBenutzerJeder(), PipeAccessRights.FullControl, AccessControlType.Allow);
                pipeSecurity.SetAccessRule(pipeAccessRule);

                this._leitung = new NamedPipeServerStream("DPVAktualisierungDatenbank", PipeDirection.In, 1, PipeTransmissionMode.Message, PipeOptions.None, 1024, 1024, pipeSecurity);
                this._leitung.WaitForConnection();
                var nachricht = this.verarbeiteEinzelneNachrichtAusPipe(this._leitung);
                while (!nachricht.StartsWith("Ende"))
                {
                    nachricht = this.verarbeiteEinzelneNachrichtAusPipe(this._leitung);
                    var nachrichtZerlegt = this.erstelleTupelNachricht(nachricht);
                    var nachrichtAnzeige = string.Empty;
                    switch (nachrichtZerlegt.Item1)
                    {
                        case ("Nachricht"):
                            var zeichenkette = nachrichtZerlegt.Item2;
                            nachrichtAnzeige = SprachDateien.ladeZeichenKetten(zeichenkette);
                            break;
                        case ("Fortschritt"):
                            var zerlegt = nachrichtZerlegt.Item2.Split(new string[] { "#" }, StringSplitOptions.None);
                            zerlegt[0] = SprachDateien.ladeZeichenKetten(zerlegt[0]);
                            nachrichtAnzeige = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbInstFortschrittUpdateVerarbeitungDatei", zerlegt);
                            break;
                        case ("Parameter"):
                            var nachrichtnachMinus = nachrichtZerlegt.Item2;
                            var posHashtag = nachrichtnachMinus.IndexOf("#");
                            if (posHashtag < 0)
                            {
                                nachrichtAnzeige = SprachDateien.ladeZeichenKetten(nachrichtnachMinus);
                                break;
                            }

                            var zeichenketteParameter = nachrichtnachMinus.Substring(0, posHashtag);
                            var parameter = nachrichtnachMinus.Substring(posHashtag + 1).Split("#".ToCharArray());
                            nachrichtAnzeige = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(zeichenketteParameter, parameter);
                            break;
                        case ("SplitWoerterbuch"):
                            try
                            {
                                var parameterSW = nachrichtZerlegt.Item2.Split(new string[] { "#" }, StringSplitOptions.None);
                                nachrichtAnzeige = SprachDateien.ladeZeichenKetten(parameterSW[0]) + ": " + SprachDateien.ladeZeichenKetten(parameterSW[1]);
                            }
                            catch (Exception ex)
                            {
                                nachrichtAnzeige = ex.ToString();
                            }

                            break;
                        case ("Fehler"):
                            nachrichtAnzeige = SprachDateien.ladeZeichenKetten("wbInstUpdateDatenbankFehler");
                            this._fehlerWaehrendUpdate = true;
                            break;
                    }

                    QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                    {
                        this.aktuelleAktion = SprachDateien.ladeZeichenKetten("wbInstUpdateDatenbank") + ": " + nachrichtAnzeige;
                    }));
                    this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "hhh " + nachricht + " - " + nachrichtAnzeige);
                }

                this._leitung.Disconnect();
                this._leitung.Close();
            }
            catch (Exception e)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "hhh " + e);
            }
        }

        /// <summary>
        /// Nachricht in Tupel zerlegen.
        /// </summary>
        /// <param name="nachricht">Zu zerlegende Nachricht.</param>
        /// <returns>Zerlegte Nachricht.</returns>
        private Tuple<string, string> erstelleTupelNachricht(string nachricht)
        {
            var zeichenkette = nachricht.Split(new[] { '|' });
            if (zeichenkette.Length == 2)
            {
                return new Tuple<string, string>(zeichenkette[0], zeichenkette[1]);
            }

            return new Tuple<string, string>(string.Empty, string.Empty);
        }

        /// <summary>
        /// Notwendig weil nur fixe Nachrichtenlänge.
        /// </summary>
        /// <param name="benanntePipe">Pipe, aus welcher Daten auszulesen ist.</param>
        /// <returns>Die eingelesene Nachricht.</returns>
        private string verarbeiteEinzelneNachrichtAusPipe(NamedPipeServerStream benanntePipe)
        {
            var messageBuilder = new StringBuilder();
            string messageChunk = string.Empty;
            var messageBuffer = new byte[1024];

            do
            {
                benanntePipe.Read(messageBuffer, 0, messageBuffer.Length);
                messageChunk = Encoding.UTF8.GetString(messageBuffer.ToList().Where(y => y >= 32).ToArray());
                messageBuilder.Append(messageChunk);
                messageBuffer = new byte[messageBuffer.Length];
            }
            while (!benanntePipe.IsMessageComplete);

            return messageBuilder.ToString();
        }

        /// <summary>
        /// Prüfung, ob nur der Client installiert werden soll.
        /// </summary>
        private void ermittleNurClientInstallation()
        {
            try
            {
                this._nurClientInstallation = Convert.ToBoolean(this.Ladeprogramm.Engine.StringVariables["NurClientInstallation"]);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// prüft ob der Registry-Eintrag da ist.
        /// </summary>
        /// <param name="schluesselName">Der Schlüsselname.</param>
        /// <param name="wertName">Der Name des zu holenden Wertes.</param>
        /// <returns>Gibt an ob der Schlüssel vorhanden ist.</returns>
        private bool prufeObSchluesselDa(string schluesselName, string wertName)
        {
            return Registry.GetValue(schluesselName, wertName, null) != null;
        }

        /// <summary>
        /// liest aus der quarovio.exe.config Server und Port aus und trägt die Einstellungen in das Kommunikationsobjekt ein.
        /// </summary>
        private void setzeWCFKommunikation()
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "iii in setzeHost");
            if (Directory.Exists(this.installationsPfad))
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "iii Verzeichnis da");
                Configuration config = null;
                var folder = @"QuaroVioClient";
                var file = "QuaroVio.Client.exe";
                if (Directory.Exists(Path.Combine(this.installationsPfad, folder)))
                {
                    config = ConfigurationManager.OpenExeConfiguration(Path.Combine(this.installationsPfad, folder, file));
                    if (config != null)
                    {
                        var info = ServiceModelSectionGroup.GetSectionGroup(config);
                        if (info.Client.Endpoints.Count > 0)
                        {
                            this.setzeHost(info.Client.Endpoints[0].Address);
                        }

                        return;
                    }
                }

                folder = @"QuaroVioServer";
                file = "QuaroVio.Server.exe";
                if (Directory.Exists(Path.Combine(this.installationsPfad, folder)))
                {
                    config = ConfigurationManager.OpenExeConfiguration(Path.Combine(this.installationsPfad, folder, file));
                    if (config != null)
                    {
                        var info = ServiceModelSectionGroup.GetSectionGroup(config);
                        if (info.Services.Services.Count > 0)
                        {
                            this.setzeHost(info.Services.Services[0].Endpoints[1].Address);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setzt die Einstellung, auf welchem Server und Port die Kommunikation stattfindet.
        /// </summary>
        /// <param name="uriVerbindungServer"> Uri des Servers .</param>
        private void setzeHost(Uri uriVerbindungServer)
        {
            this.einstellKomm.serverIp = uriVerbindungServer.Host;
            this.einstellKomm.serverPort = uriVerbindungServer.Port;
        }

        /// <summary>
        /// gibt den Programmordner unter Windows wieder.
        /// </summary>
        /// <returns>Das Programmverzeichnis.</returns>
        private string ladeWindowsStandardProgrammeVerzeichnis()
        {
            if (8 == IntPtr.Size || (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"))))

            // 64 bit machine
            {
                return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            }
            else  // 32 bit machine
            {
                return Environment.GetEnvironmentVariable("ProgramFiles");
            }
        }

        /// <summary>
        /// Die Protokolldateien an der Meldestelle speichern.
        /// </summary>
        private void protokollSpeichern()
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog() { ShowNewFolderButton = true };
            var result = dlg.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                var zipPfad = Path.Combine(dlg.SelectedPath, "DPV_Installation_" + DatumsFunktionen.ZeitpunktSpeicherung(true) + ".zip");
                using (var zipFile = ZipFile.Open(zipPfad, ZipArchiveMode.Create))
                {
                    foreach (var dateiname in this._lstProtokollDateien)
                    {
                        if (this.Ladeprogramm.Engine.StringVariables.Contains(dateiname))
                        {
                            var pfadDateiname = this.Ladeprogramm.Engine.StringVariables[dateiname];
                            if (File.Exists(pfadDateiname))
                            {
                                this.FuegeDateiLesendZuArchivHinzu(zipFile, pfadDateiname, Path.GetFileName(pfadDateiname));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Zip-Archiv erstellen.
        /// </summary>
        /// <param name="zip">spezielles Zip-Archiv.</param>
        /// <param name="dateiname"> Dateiname mit Pfad.</param>
        /// <param name="dateinameInZip"> Dateiname im Zip-Archiv.</param>
        private void FuegeDateiLesendZuArchivHinzu(ZipArchive zip, string dateiname, string dateinameInZip)
        {
            var entry = zip.CreateEntry(dateinameInZip);
            entry.LastWriteTime = File.GetLastWriteTime(dateiname);
            using (var sourceStream = new FileStream(dateiname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var destStream = entry.Open())
                {
                    sourceStream.CopyTo(destStream);
                }
            }
        }

        /// <summary>
        /// Eine email an den Support zu versenden.
        /// </summary>
        private void emailErstellen()
        {
            var adresse = (string)this.emailKommando.uebergabeParameter;
            Process.Start("mailto:" + adresse);
        }

        /// <summary>
        /// nächste freie Portnummer finden.
        /// </summary>
        private void portSuche()
        {
            this.einstellKomm.serverPort = Netzwerk.naechsterFreierPort(this.einstellKomm.serverPort);
        }

        /// <summary>
        /// Installation starten.
        /// </summary>
        private void InstallationAusfuehren()
        {
            if (!this._stilleInstallation)
            {
                QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteInstallationFortschritt());
            }

            this.setzeBurnVariablen();
            this.setzeLabelsLetzteSeite(typInstallation.Installation);
            this.denktGerade = Visibility.Visible;

            // Das Fenster gehört dem Thread des Dispatchers; in stillen Läufen kommt der Aufruf vom Thread der Engine.
            QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
            {
                QuaroVioLadeProgramm.hauptFenster.Cursor = Cursors.Wait;
            }));
            this.fuehreAufrufInstallationAus();
        }

        /// <summary>
        /// Update durchführen.
        /// </summary>
        private void UpdateDurchfuehren()
        {
            if (!this._stilleInstallation)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                {
                    QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteInstallationFortschritt());
                }));
            }

            this.setzeBurnVariablen();
            this.setzeLabelsLetzteSeite(typInstallation.Update);
            this.denktGerade = Visibility.Visible;
            QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
            {
                QuaroVioLadeProgramm.hauptFenster.Cursor = Cursors.Wait;
            }));
            this.stoppeDienste();

            switch (this._installationsArt)
            {
                case artenInstallation.Einzelplatz:
                    this.loescheProtokolldateien(artenInstallation.ServerClientServer);
                    this.loescheProtokolldateien(artenInstallation.ServerClientClient);
                    break;
                case artenInstallation.ServerClientServer:
                    this.loescheProtokolldateien(artenInstallation.ServerClientServer);
                    break;
                case artenInstallation.ServerClientClient:
                    this.loescheProtokolldateien(artenInstallation.ServerClientClient);
                    break;
            }

            this.fuehreAufrufInstallationAus();
        }

        /// <summary>
        /// Aufruf der Installation eingeleitet.
        /// </summary>
        private void fuehreAufrufInstallationAus()
        {
            if (this.meldungenDatenbankupdateAnzeigen)
            {
                var thread = new Thread(this.startePipe);
                thread.Start();
            }

            this.PlannedAction = LaunchAction.Install;
            this.Ladeprogramm.Engine.Plan(LaunchAction.Install);
        }

        /// <summary>
        /// Deinstallation starten.
        /// </summary>
        private void DeinstallationAusfuehren()
        {
            if (this.Ladeprogramm.Command.Display == Display.Full)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                {
                    QuaroVioLadeProgramm.hauptFenster.Cursor = Cursors.Wait;
                }));
                this.setzeLabelsLetzteSeite(typInstallation.Deinstallation);
                this.denktGerade = Visibility.Visible;
            }

            this.stoppeDienste();

            this.PlannedAction = LaunchAction.Uninstall;
            this.Ladeprogramm.Engine.Plan(LaunchAction.Uninstall);
        }

        /// <summary>
        /// Stoppen der Dienste welche auf der Maschine läuft.
        /// </summary>
        private void stoppeDienste()
        {
            bool pruefungInstallation;
            switch (this._installationsArt)
            {
                case artenInstallation.Einzelplatz:
                    pruefungInstallation = true;
                    break;
                case artenInstallation.ServerClientServer:
                    pruefungInstallation = true;
                    break;
                default:
                    pruefungInstallation = false;
                    break;
            }

            this.stoppeDienst(pruefungInstallation, "QuaroVioImportServer", "QuaroVio.Server.ImportDienst");

            switch (this._installationsArt)
            {
                case artenInstallation.Einzelplatz:
                    pruefungInstallation = true;
                    break;
                case artenInstallation.ServerClientClient:
                    pruefungInstallation = true;
                    break;
                default:
                    pruefungInstallation = false;
                    break;
            }

            this.stoppeDienst(pruefungInstallation, "DPVClientUpdateDienst", "QuaroVio.Client.UpdateDienst");
        }

        /// <summary>
        /// Einen Windowsdienst stoppen.
        /// </summary>
        /// <param name="pruefungInstallation">prüfen ob Installationsart erfüllt ist.</param>
        /// <param name="nameDienst">der Name des Dienstes.</param>
        /// <param name="namensraumDienst">der Name des Namensraumes.</param>
        private void stoppeDienst(bool pruefungInstallation, string nameDienst, string namensraumDienst)
        {
            if (pruefungInstallation)
            {
                // Find service by name.
                var serviceController = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.Equals(nameDienst));
                if (serviceController != null)
                {
                    if (serviceController.Status.Equals(ServiceControllerStatus.Running))
                    {
                        serviceController.Stop();
                    }

                    if (serviceController.Status.Equals(ServiceControllerStatus.StartPending))
                    {
                        Process[] processRunningServices = Process.GetProcessesByName(namensraumDienst);
                        if (processRunningServices.Length > 0)
                        {
                            foreach (var prozess in processRunningServices)
                            {
                                prozess.Kill();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Löschen von Logdateien vor einem Update und bei einer Installation.
        /// </summary>
        /// <param name="artInstallation">welches Produkt ist betroffen.</param>
        private void loescheProtokolldateien(artenInstallation artInstallation)
        {
            var lstDateinamen = new List<string>();
            if (artInstallation == artenInstallation.ServerClientClient)
            {
                lstDateinamen.Add(this.installationsPfad + "\\QuaroVioClient\\error.log");
                lstDateinamen.Add(this.installationsPfad + "\\QuaroVioClient\\errorupdate.log");

                // auch logdatei des Clientscreator löschen
                lstDateinamen.Add(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\DravaTor\\DPV\\error.log");
            }

            if (artInstallation == artenInstallation.ServerClientServer)
            {
                lstDateinamen.Add(this.installationsPfad + "\\QuaroVioServer\\errorimport.log");
                lstDateinamen.Add(this.installationsPfad + "\\QuaroVioServer\\error.log");
                lstDateinamen.Add(this.installationsPfad + @"\QuaroVioServer\Datenbank\" + "fehler.txt");

                var datenVerzeichnis = new DirectoryInfo(this.installationsPfad + @"\QuaroVioServer\Datenbank\daten");
                if (datenVerzeichnis.Exists)
                {
                    lstDateinamen.AddRange(datenVerzeichnis.EnumerateFiles("fehler_*.txt").Select(x => this.installationsPfad + @"\QuaroVioServer\Datenbank\daten\" + x.Name).ToList());
                }
            }

            foreach (var dateiname in lstDateinamen)
            {
                try
                {
                    this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "Lösche Protokolldatei " + dateiname);
                    if (File.Exists(dateiname))
                    {
                        File.Delete(dateiname);
                    }
                }
                catch (Exception ex)
                {
                    this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "Fehler beim Löschen der Datei " + dateiname + ": " + ex);
                }
            }
        }

        /// <summary>
        /// Installation abbrechen.
        /// </summary>
        private void abbrechen()
        {
            if (MeldungFrage.meldungFrage(SprachDateien.ladeZeichenKetten("wbInstAbbrechen")) == MessageBoxResult.Yes)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
            }
        }

        /// <summary>
        /// Geht die letzte Seite zurück.
        /// </summary>
        private void navigationZurueck()
        {
            this.navigation(-1);
        }

        /// <summary>
        /// Geht die nächste Seite vor.
        /// </summary>
        private void navigationVorwaerts()
        {
            this.navigation(1);
        }

        /// <summary>
        /// Liste der angemeldeten Benutzer neu laden.
        /// </summary>
        private void ladeAngemeldeteBenutzerNeu()
        {
            if (!this.ladeAngemeldeteBenutzer())
            {
                this.navigationVorwaerts();
            }
        }

        /// <summary>
        /// Installationspfad auswählen.
        /// </summary>
        private void pfadAuswaehlen()
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.SelectedPath = this.installationsPfad;
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.installationsPfad = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// prüft ob die Installation starten kann.
        /// </summary>
        /// <returns>Kann Installation starten [true|false].</returns>
        private bool kannInstalliertWerden()
        {
            return (this._seite == Enum.GetNames(typeof(seitenInstallation)).Length - 1) && (this.denktGerade == Visibility.Collapsed);
        }

        /// <summary>
        /// prüft ob die Installation starten kann.
        /// </summary>
        /// <returns>Kann Deinstallation starten [true|false].</returns>
        private bool kannDeinstalliertWerden()
        {
            return this.denktGerade == Visibility.Collapsed;
        }

        /// <summary>
        /// prüft ob die Installation starten kann.
        /// </summary>
        /// <returns>Kann Abgebrochen werden [true|false].</returns>
        private bool kannAbgebrochenWerden()
        {
            return this.denktGerade == Visibility.Collapsed;
        }

        /// <summary>
        /// Prüfung ob eine Zurückbewegung gestattet werden kann.
        /// </summary>
        /// <returns>Moeglichkeit der Rückbewegung [true|false].</returns>
        private bool navigationZurueckMoeglich()
        {
            return this._seite > 0 && this.denktGerade == Visibility.Collapsed;
        }

        /// <summary>
        /// testet ob die Seite wechselbar ist.
        /// </summary>
        /// <returns>Moeglichkeit der Bewegung nach vorne [true|false].</returns>
        private bool navigationVorwaertsMoeglich()
        {
            if (this._aktuelleSeite == seitenInstallation.SeiteAngemeldeteBenutzer)
            {
                return (this.denktGerade == Visibility.Collapsed && this.aktuellAngemeldeteBenutzer == null) || (this.aktuellAngemeldeteBenutzer != null && this.aktuellAngemeldeteBenutzer.ToList().Count == 0);
            }
            else
            {
                return (this._seite < Enum.GetNames(typeof(seitenInstallation)).Length - 1) && this.denktGerade == Visibility.Collapsed;
            }
        }

        // ReSharper disable UnusedMember.Local
        #region Event Handlers

        // Wird ausgelöst wenn der Installer einen Fehler zurückgibt.
        private void BeiFehler(object sender, Microsoft.Tools.WindowsInstallerXml.Bootstrapper.ErrorEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnDetectUpdateBegin: Result: {0}; ErrorMessage: {1}", e.Result, e.ErrorMessage));
            this.installationsMeldung = e.ErrorMessage;
        }

        /// <summary>
        /// Gibt an, dass die Engine die Operation gestartet hat, um nach einem Update eines Bundles zu suchen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnDetectUpdateBegin(object sender, DetectUpdateBeginEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnDetectUpdateBegin: Result: {0}; UpdateLocation: {1}", e.Result, e.UpdateLocation));
        }

        /// <summary>
        /// Gibt an, dass die Engine einen Anwendungsfall zwischengespeichert hat.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnCacheComplete(object sender, CacheCompleteEventArgs e)
        {
            lock (this)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnCacheComplete: Status: {0}", e.Status));
            }
        }

        /// <summary>
        /// Gibt an, dass die Engine den Fortschritt beim Abrufen eines Pakets oder Containers im Cache meldet.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnChacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            lock (this)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnChacheAcquireProgress: OverallPercentage: {0}; PackageOrContainerId: {1}; PayloadId: {2}; Progress: {3}; Result: {4}; Total: {5}", e.OverallPercentage, e.PackageOrContainerId, e.PayloadId, e.Progress, e.Result, e.Total));
                e.Result = Result.Ok;
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnProgress(object sender, ProgressEventArgs e)
        {
            lock (this)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnProgress: OverallPercentage: {0}; ProgressPercentage: {1}; Result: {2}", e.OverallPercentage, e.ProgressPercentage, e.Result));
                e.Result = Result.Ok;
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnPlanPackageComplete(object sender, PlanPackageCompleteEventArgs e)
        {
            lock (this)
            {
                this._lstProtokollDateien.Add("WixBundleLog_" + e.PackageId);
                this._lstProtokollDateien.Add("WixBundleRollbackLog_" + e.PackageId);
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnPlanPackageComplete: Execute: {0}; PackageId: {1}; Requested: {2}; Rollback: {3}; State: {4}; Status: {5}", e.Execute, e.PackageId, e.Requested, e.Rollback, e.State, e.Status));
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnPlanBegin(object sender, PlanBeginEventArgs e)
        {
            lock (this)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnPlanBegin: PackageCount: {0}; Result: {1}", e.PackageCount, e.Result));
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            lock (this)
            {
                this.gesamtFortschritt = e.OverallPercentage;
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnExecuteProgress: OverallPercentage: {0}; PackageId: {1}; ProgressPercentage: {2}; Result: {3}", e.OverallPercentage, e.PackageId, e.ProgressPercentage, e.Result));
                e.Result = Result.Ok;
            }
        }

        /// <summary>
        /// Gibt an, dass der jeweilige MSI-Patch oder das jeweilige MSP-Paket eine Meldung an die Nachrichten-Zeitleiste übergibt.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnExecuteMsiMessage(object sender, ExecuteMsiMessageEventArgs e)
        {
            lock (this)
            {
                if (this._woerterbuchInstallation.Contains(e.Data[0]))
                {
                    this.aktuelleAktion = (string)this._woerterbuchInstallation[e.Data[0]];
                }

                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnExecuteMsiMessage: Data: {0}; DisplayParameters: {1}; Message: {2}; MessageType: {3}; PackageId: {4}; Result: {5}", e.Data[0], e.DisplayParameters, e.Message, e.MessageType, e.PackageId, e.Result));
                e.Result = Result.Ok;
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnResolveSource(object sender, ResolveSourceEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnResolveSource: DownloadSource: {0}; LocalSource: {1}; PackageOrContainerId: {2}; PayloadId: {3}; Result: {4}", e.DownloadSource, e.LocalSource, e.PackageOrContainerId, e.PayloadId, e.Result));
            var folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var pfad_datei = Path.Combine(folder, Path.GetFileName(e.LocalSource));
            this.Ladeprogramm.Engine.SetLocalSource(e.PackageOrContainerId, e.PayloadId, pfad_datei);

            // Nur wenn die Datei dort liegt, erneut versuchen; sonst meldet die Engine sie als nicht gefunden.
            e.Result = File.Exists(pfad_datei) ? Result.Retry : Result.Ok;
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnResolveSource: LocalSource: {0}; Result: {1}; folder: {2}; pfad_datei: {3}", e.LocalSource, e.Result, folder, pfad_datei));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnExecutePackageComplete: PackageId: {0}; Restart: {1}; Result: {2}; Status: {3}", e.PackageId, e.Restart, e.Result, e.Status));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnExecutePackageBegin: PackageId: {0}; Result: {1}; ShouldExecute: {2}", e.PackageId, e.Result, e.ShouldExecute));
        }

        /// <summary>
        /// Gibt an, dass die Engine beim Abrufen eines Pakets oder Containers abgeschlossen wurde.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnCacheAcquireComplete(object sender, CacheAcquireCompleteEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnCacheAcquireComplete: PackageOrContainerId: {0}; PayloadId: {1}; Result: {2}; Status: {3}", e.PackageOrContainerId, e.PayloadId, e.Result, e.Status));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnCacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnCacheAcquireBegin: Operation: {0}; PackageOrContainerId: {1}; PayloadId: {2}; Result: {3}; Source: {4}", e.Operation, e.PackageOrContainerId, e.PayloadId, e.Result, e.Source));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnApplyBegin(object sender, ApplyBeginEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnApplyBegin: Result: {0}", e.Result));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnPlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("OnPlanPackageBegin: PackageId: {0}; Result: {1}; State: {2}", e.PackageId, e.Result, e.State));
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnDetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            if (e.Operation == RelatedOperation.Downgrade)
            {
                this._downgrade = true;
            }
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void OnDetectBegin(object sender, DetectBeginEventArgs e)
        {
            this.State = e.Installed ? statusInstallation.AnwesendErmitteln : statusInstallation.AbwesendErmitteln;
            this.PlannedAction = LaunchAction.Unknown;
        }

        /// <summary>
        /// Die Benutzeroberflaeche benutzt diese Methode um den Fortschritt anzuzeigen.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void BeimPlanVollstaendig(object sender, PlanCompleteEventArgs e)
        {
            if (e.Status >= 0)
            {
                this.PreApplyState = this.State;
                this.State = statusInstallation.Ausfuehren;
                this.Ladeprogramm.Engine.Apply(this.viewWindowHandle);
            }
        }

        /// <summary>
        /// Feuert wenn der Installer Produkte gefunden hat und kopiert diese in eine eigenen Objekt hinein.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void BeiDetectComplete(object sender, DetectCompleteEventArgs e)
        {
            if (this.Ladeprogramm.Command.Display == Display.Embedded)
            {
                if (this.Ladeprogramm.Command.Action == LaunchAction.Uninstall)
                {
                    this.DeinstallationAusfuehren();
                    return;
                }
            }

            if (this.Ladeprogramm.Command.Display == Display.None && this._stilleInstallation)
            {
                if (this._stilleDeinstallation)
                {
                    // bei vorhandener Installation hat installationPruefen die Deinstallation schon geplant
                    if (this.PlannedAction == LaunchAction.Unknown)
                    {
                        this.DeinstallationAusfuehren();
                    }

                    return;
                }
            }

            if (this.Ladeprogramm.Command.Display == Display.None && this._stilleInstallation && this.installationNetFrameworkNichtVorhanden)
            {
                if (this._umgangInstallationVoraussetzungen == umgangVoraussetzungen.InstallationAbbruch)
                {
                    this.Ladeprogramm.Engine.Log(LogLevel.Verbose, SprachDateien.ladeZeichenKetten("wbInstVoraussetzungNetFrameworkNichtVorhanden"));
                    this.Ladeprogramm.Engine.Quit(MSIFEHLERNUMMERFEHLENDEVORAUSSETZUNGEN);
                    return;
                }
            }

            if (this.Ladeprogramm.Command.Display == Display.None && this._stilleInstallation && !this._stilleDeinstallation && this.PlannedAction == LaunchAction.Unknown)
            {
                // Installation starten, wenn installationPruefen sie nicht schon geplant hat. keine andere Handlungsmöglichkeit.
                this.Ladeprogramm.Engine.Plan(LaunchAction.Install);
            }
        }

        /// <summary>
        /// Prüft ein gefundenes verwandtes MSI-Paket auf eine installierte vorherige Version.
        /// </summary>
        /// <param name="sender">Gibt an, wer das Ereignis ausgelöst hat.</param>
        /// <param name="e">Ergebniswerte der Ereignisausführung.</param>
        private void HandleExistingPackageDetected(object sender, DetectRelatedMsiPackageEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "ppppppp HandleExistingPackageDetected");
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, string.Format("HandleExistingPackageDetected {0}", RelatedOperation.MajorUpgrade));

            if (e.Operation == RelatedOperation.MajorUpgrade)
            {
                var ergebnis = new ProductInstallation(e.ProductCode);
                if (ergebnis.IsInstalled && e.PackageId == "QuaroVioClient")
                {
                    this._clientVorherigeVersion = true;
                }

                if (ergebnis.IsInstalled && e.PackageId == "QuaroVioServer")
                {
                    this._serverVorherigeVersion = true;
                }
            }
        }

        /// <summary>
        /// Feuert nachdem alle Actions im Installer ausgeführt wurden.
        /// gibt den Status der Installation.
        /// </summary>
        /// <param name="sender">Wer das Event ausgelöst hat.</param>
        /// <param name="e">Funktionsargumente.</param>
        private void BeimApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            try
            {
                if (this._leitung != null)
                {
                    this._leitung.Close();
                }

                this.denktGerade = Visibility.Collapsed;

                // zusätzlich rückgängig
                this.installationMoeglich = false;
                this.deinstallationMoeglich = false;

                if (this.Ladeprogramm.Command.Display == Display.Embedded)
                {
                    if (this.Ladeprogramm.Command.Action == LaunchAction.Uninstall)
                    {
                        QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
                        return;
                    }
                }

                if (e.Status != 0)
                {
                    // ohne Meldung aus BeiFehler den Status der Engine als Text
                    if (string.IsNullOrEmpty(this.installationsMeldung))
                    {
                        this.installationsMeldung = new System.ComponentModel.Win32Exception(e.Status).Message;
                    }

                    if (this.Ladeprogramm.Command.Display == Display.None)
                    {
                        if (this.Ladeprogramm.Command.Action == LaunchAction.Install)
                        {
                            QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
                            return;
                        }
                    }

                    QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                    {
                        QuaroVioLadeProgramm.hauptFenster.Cursor = Cursors.Arrow;
                        QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteFehler());
                    }));
                }
                else
                {
                    if (this._nurClientInstallation)
                    {
                        using (var elog = new EventLog("Application"))
                        {
                            elog.Source = @"DPVClientUpdate";
                            elog.WriteEntry("DPV Client Update beendet", EventLogEntryType.Information, 3782, 1);
                        }

                        QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
                    }

                    if (this._stilleInstallation)
                    {
                        QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
                    }
                    else
                    {
                        QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                        {
                            QuaroVioLadeProgramm.hauptFenster.Cursor = Cursors.Arrow;
                            if (this.pruefeFehlerDatenbankUpdate())
                            {
                                QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteFehler());
                            }
                            else
                            {
                                QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteEnde());
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, "ooo " + ex.Message);
            }
        }

        /// <summary>
        /// update the ViewModel.
        /// </summary>
        /// <param name="sender">Wer das Event ausgelöst hat.</param>
        /// <param name="e">Funktionsargumente.</param>
        private void BeimPruefenPaketVollstaendig(object sender, DetectPackageCompleteEventArgs e)
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"sss BeimPruefenPaketVollstaendig {e.PackageId} - {e.State} - {e.Status}");
            if (e.PackageId == "QuaroVioClient")
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"Prüfung sss QuaroVioClient da {e.State}");
                this._clientBetrachtet = true;
                if (e.State == PackageState.Present)
                {
                    this._installationVorhandenClient = true;
                }
                else
                {
                    this._installationVorhandenClient = false;
                }

                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"sss QuaroVioClient da {this._installationVorhandenClient}");
            }

            if (e.PackageId == "QuaroVioServer")
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"sss Prüfung QuaroVioServer da {e.State}");
                this._serverBetrachtet = true;
                if (e.State == PackageState.Present)
                {
                    this._installationVorhandenServer = true;
                }
                else
                {
                    this._installationVorhandenServer = false;
                }

                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"sss QuaroVioServer da {this._installationVorhandenServer}");
            }

            if (e.PackageId == "NetFx48Redist" && e.State == PackageState.Absent)
            {
                this.installationNetFrameworkNichtVorhanden = true;
            }

            // Nur bis installationPruefen eine Ausführung geplant hat; weitere Pakete planen nicht erneut.
            if (this.PlannedAction == LaunchAction.Unknown && ((this._serverBetrachtet && this._clientBetrachtet) || (this._clientBetrachtet && this._stilleInstallation) || (this._clientBetrachtet && this._nurClientInstallation)))
            {
                this.installationPruefen();
            }
        }

        #endregion Event Handlers

        /// <summary>
        /// Tooltiptext für die Benachrichtigungen Antivirus und Datenbankupdate erstellen..
        /// </summary>
        /// <returns>Der Tooltiptext.</returns>
        private ToolTipTexte _erstelleToolTipTextBenachrichitungUpdate()
        {
            var tooltip = new ToolTipTexte();
            tooltip.ueberschrift = SprachDateien.ladeZeichenKetten("wbInstUeberschriftInfoBenachrichtigungUpdate");
            tooltip.text1 = SprachDateien.ladeZeichenKetten("wbInstInfoBenachrichtigungUpdate1");
            tooltip.text2 = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbInstInfoBenachrichtigungUpdate2", SprachDateien.ladeZeichenKetten("wbInstUpdateDatenbankStart"));
            tooltip.text3 = ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbInstInfoBenachrichtigungUpdate3", SprachDateien.ladeZeichenKetten("wbInstAnzeigeBenachrichtigungDatenbankAktiv"));
            tooltip.text4 = SprachDateien.ladeZeichenKetten("wbInstInfoBenachrichtigungUpdate4");
            return tooltip;
        }

        /// <summary>
        /// setzt die für die jeweilige Installationsart die Installationsmeldung.
        /// </summary>
        /// <param name="InstallationsTyp">Art der Installation.</param>
        private void setzeLabelsLetzteSeite(typInstallation InstallationsTyp)
        {
            this._typInstallation = InstallationsTyp;
            switch (InstallationsTyp)
            {
                case typInstallation.Installation:
                    this.textInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstInstallationErfolgreich");
                    this.textInfoInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstInstallationErfolgreichInfo");
                    break;
                case typInstallation.Update:
                    this.textInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstUpdateErfolgreich");
                    this.textInfoInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstUpdateErfolgreichInfo");
                    break;
                case typInstallation.Deinstallation:
                    this.textInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstDeInstallationErfolgreich");
                    this.textInfoInstallationFertig = SprachDateien.ladeZeichenKetten("wbInstDeInstallationErfolgreichInfo");
                    break;
            }
        }

        /// <summary>
        /// Übergabe der Variablen für WiX.
        /// </summary>
        private void setzeBurnVariablen()
        {
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationsVz"] = this.installationsPfad;
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationPort"] = this.einstellKomm.serverPort.ToString();
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationIp"] = this.einstellKomm.serverIp;
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationSprache"] = this.aktuelleSprache.sprachdatei;
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationServer"] = (this._installationsArt == artenInstallation.ServerClientServer || this._installationsArt == artenInstallation.Einzelplatz).ToString();
            this.Ladeprogramm.Engine.StringVariables["BurnInstallationClient"] = (this._installationsArt == artenInstallation.ServerClientClient || this._installationsArt == artenInstallation.Einzelplatz).ToString();
            this.Ladeprogramm.Engine.StringVariables["BurnBenachrichtigungUpdateDatenbank"] = this.meldungenDatenbankupdateAnzeigen.ToString();
        }

        /// <summary>
        /// Prüft ab, wenn Client und Server installiert sind, ob Einzelplatzinstallation vorliegt.
        /// </summary>
        private void installationPruefen()
        {
            this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"mmm installation Prüfen");
            if (this._installationVorhandenServer || this._serverVorherigeVersion)
            {
                this._installationsArt = artenInstallation.ServerClientServer;
            }

            if (this._installationVorhandenClient || this._clientVorherigeVersion)
            {
                this._installationsArt = artenInstallation.ServerClientClient;
            }

            if (this._installationVorhandenServer || this._serverVorherigeVersion)
            {
                if (this._installationVorhandenClient || this._clientVorherigeVersion)
                {
                    this._installationVorhandenEinzelplatz = true;
                    this._installationsArt = artenInstallation.Einzelplatz;
                }
            }

            if (this._installationVorhandenEinzelplatz || this._installationVorhandenServer || this._installationVorhandenClient || this._clientVorherigeVersion || this._serverVorherigeVersion)
            {
                this.bereitsInstalliert = true;
            }

            if (!this._downgrade)
            {
                this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"sss Launch Action {this.Ladeprogramm.Command.Action}");
                switch (this.Ladeprogramm.Command.Action)
                {
                    case LaunchAction.Install:
                        this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"YYYYYYYY In Install ");
                        if (this._stilleInstallation)
                        {
                            if (this.bereitsInstalliert)
                            {
                                if (this._stilleDeinstallation)
                                {
                                    this.DeinstallationAusfuehren();
                                }
                                else
                                {
                                    this.UpdateDurchfuehren();
                                }
                            }
                            else if (!this._stilleDeinstallation)
                            {
                                this.InstallationAusfuehren();
                            }
                        }

                        break;
                    case LaunchAction.Modify:
                        this.Ladeprogramm.Engine.Log(LogLevel.Verbose, $"XXXXXXXXX In Modify ");
                        break;
                    case LaunchAction.Uninstall:
                        this.rufeDeinstallationAuf();
                        break;
                }
            }
            else
            {
                this.rufeDowngradeAuf();
            }
        }

        /// <summary>
        /// ruft die Downgradeseite auf (zweite Devicemanageroutine).
        /// </summary>
        private void rufeDowngradeAuf()
        {
            if (this.Ladeprogramm.Command.Display == Display.Full)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                {
                    QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteDowngrade());
                }));
            }
        }

        /// <summary>
        /// ruft die Deinstallationsseite auf (zweite Devicemanageroutine).
        /// </summary>
        private void rufeDeinstallationAuf()
        {
            if (this.Ladeprogramm.Command.Display == Display.Full)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                {
                    QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteDeinstallation());
                }));
            }
        }

        /// <summary>
        /// Seite Update aufrufen wenn Update Modification bedeutet.
        /// </summary>
        private void rufeUpdateAuf()
        {
            if (this.Ladeprogramm.Command.Display == Display.Full)
            {
                QuaroVioLadeProgramm.BootstrapperDispatcher.BeginInvoke(new Action(() =>
                {
                    QuaroVioLadeProgramm.hauptFenster.Navigate(new SeiteUpdate());
                }));
            }

            if (this.Ladeprogramm.Command.Display == Display.None && this._stilleInstallation)
            {
                // Neuinstallation Inplace wird mit Modify gestartet, Update dann direkt durchführen.
                this.UpdateDurchfuehren();
            }
        }

        /// <summary>
        /// MSI Sonderbehandlung.
        /// </summary>
        private void beendeComPlusApplication()
        {
            var comAdmin = (COMAdminCatalog)Activator.CreateInstance(Marshal.GetTypeFromCLSID(
            Guid.Parse("F618C514-DFB8-11D1-A2CF-00805FC79235")));

            comAdmin.Connect(String.Empty);

            try
            {
                comAdmin.ShutdownApplication("DPVVfp Com+ Anwendung");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Eine Seite wechseln.
        /// </summary>
        /// <param name="seite">1 oder -1 [vorwärts|rückwärts].</param>
        private void navigation(int seite)
        {
            this._seite += seite;

            this._aktuelleSeite = (seitenInstallation)this._seite;
            var seiteAnzeigen = false;

            switch (SprachDateien.ladeAttribut<seitenInstallation, SeiteInstallationAttribute>(this._aktuelleSeite).anzeigeArt)
            {
                case artAnzeigeSeiteInstallation.neuinstallation:
                    if (this._aktuelleSeite == seitenInstallation.SeiteEinstellungenWcf && this._installationsArt == artenInstallation.Einzelplatz && this.bereitsInstalliert == false)
                    {
                        if (this.einstellKomm.meldungPortNichtOk == Visibility.Visible)
                        {
                            this.portSuche();
                        }

                        this.navigation(seite);
                    }
                    else if (this.bereitsInstalliert == false)
                    {
                        seiteAnzeigen = true;
                    }
                    else
                    {
                        this.navigation(seite);
                    }

                    break;
                case artAnzeigeSeiteInstallation.update:
                    if (this._aktuelleSeite == seitenInstallation.SeiteAngemeldeteBenutzer
                        && this.bereitsInstalliert && this._installationsArt == artenInstallation.ServerClientClient)
                    {
                        this.navigation(seite);
                    }
                    else if (this._aktuelleSeite == seitenInstallation.SeiteAngemeldeteBenutzer
                        && this.bereitsInstalliert
                        && !this.ladeAngemeldeteBenutzer())
                    {
                        this.navigation(seite);
                    }
                    else if (this.bereitsInstalliert)
                    {
                        seiteAnzeigen = true;
                    }
                    else
                    {
                        this.navigation(seite);
                    }

                    break;
                default:
                    seiteAnzeigen = true;
                    break;
            }

            if (seiteAnzeigen)
            {
                var temp = this._aktuelleSeite.ToString();
                var nsp = @"QuaroVioProgrammLader.Ansichten.";
                var type = (Page)Assembly.GetExecutingAssembly().CreateInstance(nsp + temp);
                ((NavigationWindow)Application.Current.MainWindow).Navigate(type);
                this.validierung();
            }
        }

        /// <summary>
        /// Validierung der einzelnen Seite.
        /// </summary>
        private void validierung()
        {
        }

        /// <summary>
        /// Das gesamte Programm beenden.
        /// </summary>
        private void BeendenAusfuehren()
        {
            QuaroVioLadeProgramm.BootstrapperDispatcher.InvokeShutdown();
        }

        /// <summary>
        /// Prüfung ob das Datenbankupdate Fehler enthält.
        /// </summary>
        /// <returns>Gibt ob Fehler vorliegen.</returns>
        private bool pruefeFehlerDatenbankUpdate()
        {
            if (this._fehlerWaehrendUpdate)
            {
                return true;
            }

            var pfad = Path.Combine(this.installationsPfad, @"QuaroVioServer\Datenbank\" + "fehler.txt");
            if (File.Exists(pfad))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ladet alle angemeldeten Benutzer.
        /// </summary>
        /// <returns>gibt an, ob es angemeldete Benutzer gibt.</returns>
        private bool ladeAngemeldeteBenutzer()
        {
            try
            {
                var adresse = new EndpointAddress(string.Format("net.tcp://localhost:{0}/QuaroVioAnmeldeServer", this.einstellKomm.serverPort));
                var sicherheitTransport = new TcpTransportSecurity { ClientCredentialType = TcpClientCredentialType.None };
                var sicherheitMeldung = new MessageSecurityOverTcp { ClientCredentialType = MessageCredentialType.None };
                var sicherheit = new NetTcpSecurity
                {
                    Mode = SecurityMode.None,
                    Transport = sicherheitTransport,
                    Message = sicherheitMeldung,
                };
                var nettcpBinding = new NetTcpBinding { Security = sicherheit };
                var factory = new DuplexChannelFactory<IAnmeldeDienst>(new InstanceContext(this), nettcpBinding, adresse);
                var comServicesProxy = factory.CreateChannel();
                using (comServicesProxy as IDisposable)
                {
                    var liste = comServicesProxy.erstelleListeAngemeldeterBenutzer();
                    this.aktuellAngemeldeteBenutzer = liste;
                }
            }
            catch (Exception)
            {
            }

            if (this.aktuellAngemeldeteBenutzer != null && this.aktuellAngemeldeteBenutzer.ToList().Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc/>
        public void uebermittleAktuellVerarbeiteteDatei(AustauschAnmeldungBenachrichtigung benachrichtigung)
        {
            /* Implementierung nicht notwendig*/
        }

        /// <summary>
        /// Rückruf überbringt die gewählte Installationsprache.
        /// </summary>
        /// <param name="dummyNachricht"> Leerer inhaltloser String.</param>
        public void uebermittleNachricht(string dummyNachricht)
        {
            // Implementierung nicht notwendig
        }
    }
}
#pragma warning restore SA1597 // public Member aus Dokumentation freilassen
