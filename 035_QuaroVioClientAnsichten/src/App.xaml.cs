using Prism.Events;
using Prism.Modularity;
using Prism.Regions;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung;
using QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung;
using QuaroVio.Client.Allgemein.PrismBibliothek;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Hintergrund;
using QuaroVio.Konstanten;
using QuaroVio.Mediator.Kommandos;
using QuaroVio.Proxy;
using QuaroVio.Proxy.Funktionen;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows;
using Unity;

namespace QuaroVio.Client.Ansichten
{
    /// <summary>
    /// Start des Clients: Sprache, Prism (Unity-Container, Ereignisverteiler, Regionen, Modulkatalog),
    /// Verbindung zum Server, Wahl der Signatur, Lizenz, Anmeldung, Eigenschaften der Anwendung,
    /// dann das Hauptfenster mit dem Startmodul MdlHauptfenster.
    /// </summary>
    public partial class App : Application, IDPVApplication, QuaroVioServerDiensteCallback
    {
        /// <summary>
        /// Die Assemblies der Client-Teile, deren IModule-Klassen in den Modulkatalog kommen.
        /// </summary>
        private static readonly string[] ASSEMBLIESMODULE =
        {
            "QuaroVio.Client.Hauptfenster",
            "QuaroVio.Client.Ausgaben",
            "QuaroVio.Client.Datenaustausch",
            "QuaroVio.Client.EingabeWeitere",
            "QuaroVio.Client.Patient",
            "QuaroVio.Client.Suche",
            "QuaroVio.Client.Systemmenue",
            "QuaroVio.Client.Uebersicht",
        };

        private const string REGIONMENUE = "MenueBereich";
        private const string REGIONARBEITSBEREICH = "ArbeitsBereich";

        private IUnityContainer _container;

        #region Start
        private void beimStart(object sender, StartupEventArgs e)
        {
            try
            {
                Guid idAnwendung = Guid.NewGuid();
                Properties[AuflistungenAllgemein.eigenschaftenApplication.zeitpunktStartClient] = DateTime.Now;
                Properties[AuflistungenAllgemein.eigenschaftenApplication.idAnwendung] = idAnwendung;
                Properties[AuflistungenAllgemein.eigenschaftenApplication.parameterUebergabe] = erstelleUebergabeParameter(e.Args);
                Properties[AuflistungenAllgemein.eigenschaftenApplication.pfadTemporaer] = erstellePfadTemporaer(idAnwendung);
#if DEBUG
                Properties[AuflistungenAllgemein.eigenschaftenApplication.releaseVersion] = false;
#else
                Properties[AuflistungenAllgemein.eigenschaftenApplication.releaseVersion] = true;
#endif

                // Sprache
                Spracheinstellungen spracheinstellungen = new Spracheinstellungen();
                string sprache = spracheinstellungen.LadeSprache();
                spracheinstellungen.WaehleSprache(sprache);
                Properties[AuflistungenAllgemein.eigenschaftenApplication.spracheinstellung] = sprache;
                // Die Signaturverwaltung gibt diesen Wert beim Anmelden einer Signatur als deren Sprache an den Server
                Properties[AuflistungenAllgemein.eigenschaftenApplication.evmBekannt] = sprache;

                initialisierePrism();

                // Die Serverdienste rufen über diese Anwendung zurück; das Hauptfenster entsteht erst
                // nach der Anmeldung, denn es meldet sich gleich beim Anmeldeserver an.
                if (!ServerStatisch.starteServer(new InstanceContext(this), idAnwendung))
                {
                    DPVEnde.beendeDPV();
                    return;
                }

                SystemInformationen systemInformationen = new SystemInformationen(Assembly.GetEntryAssembly())
                {
                    serverVersion = ServerStatisch.funktionenClient.serverVersion()
                };
                Properties[AuflistungenAllgemein.eigenschaftenApplication.programmInformationen] = systemInformationen;
                if (!systemInformationen.sindVersionsnummernIdentisch())
                {
                    beende();
                    return;
                }

                waehleSignatur((Dictionary<string, string>)Properties[AuflistungenAllgemein.eigenschaftenApplication.parameterUebergabe]);

                if (!pruefeLizenz())
                {
                    beende();
                    return;
                }

                Diction diction = Diction.ladeDaten();
                if (!anmelden(diction))
                {
                    beende();
                    return;
                }

                setzeEigenschaftenEinrichtung(diction);

                Hauptfenster hauptfenster = new Hauptfenster(e);
                MainWindow = hauptfenster;

                // Regionen über den Bereichen des Hauptfensters, dann das Startmodul
                PrismObjekte.regionManager.Regions.Add(REGIONMENUE, new Region(hauptfenster.MenueBereich));
                PrismObjekte.regionManager.Regions.Add(REGIONARBEITSBEREICH, new Region(hauptfenster.ArbeitsBereich));
                ((ModuleManager)PrismObjekte.modulManager).Run();

                ShutdownMode = ShutdownMode.OnMainWindowClose;
                hauptfenster.Show();
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
                Shutdown();
            }
        }

        /// <summary>
        /// Unity-Container, Ereignisverteiler, Regionen, Modulkatalog und -verwaltung; jedes IModule der
        /// Client-Teile kommt in den Katalog (OnDemand, wie es markiert ist).
        /// </summary>
        private void initialisierePrism()
        {
            _container = new UnityContainer();

            EventAggregator eventAggregator = new EventAggregator();
            RegionManager regionManager = new RegionManager(_container);
            ModuleCatalog modulKatalog = new ModuleCatalog();

            foreach (string nameAssembly in ASSEMBLIESMODULE)
            {
                foreach (Type typ in Assembly.Load(nameAssembly).GetTypes()
                             .Where(t => typeof(IModule).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                {
                    modulKatalog.AddModule(typ);
                }
            }

            ModuleManager modulManager = new ModuleManager(modulKatalog, _container);

            _container.RegisterInstance<IEventAggregator>(eventAggregator);
            _container.RegisterInstance<IRegionManager>(regionManager);
            _container.RegisterInstance<IModuleCatalog>(modulKatalog);
            _container.RegisterInstance<IModuleManager>(modulManager);

            PrismObjekte.eventAggregator = eventAggregator;
            PrismObjekte.regionManager = regionManager;
            PrismObjekte.modulKatalog = modulKatalog;
            PrismObjekte.modulManager = modulManager;
        }

        /// <summary>
        /// Kommandozeile: "--Name Wert" wird zu Name → Wert, ein Schalter ohne Wert zu Name → "".
        /// </summary>
        private static Dictionary<string, string> erstelleUebergabeParameter(string[] argumente)
        {
            Dictionary<string, string> parameter = new Dictionary<string, string>();
            for (int i = 0; i < argumente.Length; i++)
            {
                if (!argumente[i].StartsWith("--")) continue;

                string name = argumente[i];
                string wert = string.Empty;
                if (i + 1 < argumente.Length && !argumente[i + 1].StartsWith("--"))
                {
                    wert = argumente[++i];
                }
                parameter[name] = wert;
            }
            return parameter;
        }

        private static string erstellePfadTemporaer(Guid idAnwendung)
        {
            string pfad = Path.Combine(Path.GetTempPath(), "QuaroVio", idAnwendung.ToString());
            Directory.CreateDirectory(pfad);
            return pfad;
        }

        /// <summary>
        /// Signatur der Einrichtung: aus --DPVSignatur (Desktopverknüpfung der Signaturverwaltung),
        /// sonst die erste angemeldete Einrichtung des Servers; ohne Einrichtung die Demo-Signatur.
        /// Der Server arbeitet danach im Datenordner dieser Signatur.
        /// </summary>
        private void waehleSignatur(Dictionary<string, string> parameter)
        {
            // Die Einrichtungen liegen unter dem Datenpfad: erst mit der leeren Signatur kennt der Server ihn (wie der Importdienst)
            ServerStatisch.funktionenClient.setzePfadSignatur(Signatur.LeererWert);
            DictionListe einrichtungen = Diction.ladeKliniken();
            Signatur signatur;

            if (parameter.TryGetValue(StartParameter.SIGNATUR, out string signaturParameter) && !string.IsNullOrEmpty(signaturParameter))
            {
                signatur = new Signatur(signaturParameter);
            }
            else
            {
                signatur = einrichtungen?.FirstOrDefault(x => x.signatur != null && !x.signatur.IstDemo())?.signatur ?? Signatur.ErstelleDemoSignatur();
            }

            Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung] = signatur;
            ServerStatisch.funktionenClient.setzePfadSignatur(signatur);
        }

        /// <summary>
        /// Ohne angenommenen Lizenzvertrag zeigt der Start den Lizenzdialog; wer ihn nicht annimmt
        /// (testen) und jede Demo-Installation läuft nur in der Testzeit ab der Installation.
        /// </summary>
        private bool pruefeLizenz()
        {
            Lizenzvertrag lizenz = Lizenzvertrag.holeLizenzvertrag();
            if (!lizenz.zustimmung)
            {
                Tuple<bool, bool> ergebnis = new AufrufAnzeigeLizenzvertrag().bestaetigungLizenzvertrag(lizenz);
                if (!ergebnis.Item1)
                {
                    return false;
                }
                // Im Lizenzdialog wurde eine Signatur eingespielt: die Einrichtung neu bestimmen, deren Lizenzvertrag gilt
                if (ergebnis.Item2)
                {
                    waehleSignatur((Dictionary<string, string>)Properties[AuflistungenAllgemein.eigenschaftenApplication.parameterUebergabe]);
                    return pruefeLizenz();
                }
                lizenz = Lizenzvertrag.holeLizenzvertrag();
            }

            Signatur signatur = (Signatur)Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung];
            if (!lizenz.zustimmung || signatur.IstDemo())
            {
                return lizenz.pruefeAblaufLizenzvertrag();
            }
            return true;
        }

        /// <summary>
        /// Anmeldefenster; bei Erfolg stehen der Anwender und, wenn sein Passwort nicht komplex genug
        /// und die Erinnerung daran fällig ist, die Ergebnisse der Passwortprüfungen in den Eigenschaften der Anwendung.
        /// </summary>
        private bool anmelden(Diction diction)
        {
            VmAnmeldung vmAnmeldung = new VmAnmeldung(diction.AnzeigeListeVorhandeneAnwender);
            FnstrAnmeldung fnstrAnmeldung = new FnstrAnmeldung { DataContext = vmAnmeldung };
            // Die Sichtbarkeit des Fensters folgt VmAnmeldung.sichtbarkeitFenster; als Dialog zeigt es sich nur aus dem
            // Verborgenen. Verbirgt es sich für den Benutzer- oder Passwortdialog, endet sein ShowDialog: es bleibt offen
            // und wird wieder als Dialog gezeigt, bis es schließt (Anmeldung, Beenden)
            bool geschlossen = false;
            fnstrAnmeldung.Closed += (sender, e) => geschlossen = true;
            while (!geschlossen)
            {
                fnstrAnmeldung.Hide();
                fnstrAnmeldung.ShowDialog();
            }

            if (!vmAnmeldung.anmeldungErfolgreich)
            {
                return false;
            }

            Anwender anwender = vmAnmeldung.aktuellerAnwender;
            Properties[AuflistungenAllgemein.eigenschaftenApplication.anwender] = anwender;

            // Der Hinweis auf ein nicht ausreichend komplexes Passwort kommt nur, wenn die Erinnerung fällig ist
            // (Anwender.SollKomplexitaetPasswortGeprueftWerden); ihr Datum wird beim Anwender gespeichert (errkompl)
            Properties[AuflistungenAllgemein.eigenschaftenApplication.pruefungenKomplexitaetPasswort] = null;
            using (PruefungPasswort pruefung = new PruefungPasswort(vmAnmeldung.PasswortAnmeldung))
            {
                if (anwender.SollKomplexitaetPasswortGeprueftWerden() && !pruefung.IstPasswortAusreichendKomplex())
                {
                    Properties[AuflistungenAllgemein.eigenschaftenApplication.pruefungenKomplexitaetPasswort] = pruefung.ErstelleListeVerstoesseKomplexitaet().ToList();
                    anwender.DatumLetzteErinnerungKomplexitaetPasswort = DateTime.Today;
                    Anwender.speichereAnwender(anwender);
                }
            }
            return true;
        }

        /// <summary>
        /// Daten der Einrichtung, die der Client überall liest.
        /// </summary>
        private void setzeEigenschaftenEinrichtung(Diction diction)
        {
            Properties[AuflistungenAllgemein.eigenschaftenApplication.landEinrichtung] = diction.landEinrichtungFaul?.holeLand();
            Properties[AuflistungenAllgemein.eigenschaftenApplication.istSWEETZentrum] = diction.istSWEETZentrum;
            Properties[AuflistungenAllgemein.eigenschaftenApplication.artInstallation] = diction.ErmittleArtInstallation();
            // die Terminart, die der Dialog eines neuen Termins vorschlägt (VmTerminAnlegenBasis)
            Properties[AuflistungenAllgemein.eigenschaftenApplication.terminStandard] = diction.standardTerminArt;
            // Länderliste der Systemeinstellungen (VmSystemeinstellungen.ladeLandliste): dieses Programm ist die
            // DPV-Anwendung, das Land der Einrichtung kommt aus den Ländern des DPV, nicht aus der Anschriftenliste
            Properties[AuflistungenAllgemein.eigenschaftenApplication.Anschrift] = false;
            Properties[AuflistungenAllgemein.eigenschaftenApplication.einheitendefinition] = Einheitendefinition.ladeEinheitendefinitionen();
            Properties[AuflistungenAllgemein.eigenschaftenApplication.normalbereichHbA1c] = HbA1cNormalbereich.ladeDaten();
            // Felder, die der Anwender in den Hintergrund gestellt hat (ControlVerhalten, Systemeinstellungen)
            Properties[AuflistungenAllgemein.eigenschaftenApplication.felderImHintergrund] = Hintergrund.ladeFelderHintergrund();
            // Watchdog-Prüfung ein/aus, wie die Watchdog-Einstellungen sie in der Registry ablegen
            Properties[AuflistungenAllgemein.eigenschaftenApplication.watchdog] = Umrechner.stringToBool(Registry.registryHoleWert("watchdog", false));
            // Schlüssel der ControlTemplates, aus denen das Watchdog-Fenster sein Bild zufällig wählt;
            // die Ressourcen halten keine solche Vorlage, die Liste bleibt leer (das Fenster zeigt dann kein Bild)
            Properties[AuflistungenAllgemein.eigenschaftenApplication.lstErscheinungsbildWatchdog] = new List<object>();
        }

        private static void beende()
        {
            ServerStatisch.beendeServer();
            DPVEnde.beendeDPV();
        }
        #endregion

        #region Implementation QuaroVioServerDiensteCallback
        /// <summary>
        /// Vom Rückrufvertrag der Serverdienste verlangt; wie im Hauptfenster ohne Wirkung.
        /// </summary>
        public void meldung(string benachrichtigung)
        {
        }
        #endregion

        #region IDPVApplication
        /// <summary>
        /// Einstellungen des Programms in den appSettings der Konfigurationsdatei.
        /// </summary>
        public string holeEinstellung(string nameEinstellung)
        {
            return ConfigurationManager.AppSettings[nameEinstellung];
        }

        public void setzeEinstellung(string nameEinstellung, string wertEinstellung)
        {
            Configuration konfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (konfiguration.AppSettings.Settings[nameEinstellung] == null)
                konfiguration.AppSettings.Settings.Add(nameEinstellung, wertEinstellung);
            else
                konfiguration.AppSettings.Settings[nameEinstellung].Value = wertEinstellung;
            konfiguration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
        #endregion
    }
}
