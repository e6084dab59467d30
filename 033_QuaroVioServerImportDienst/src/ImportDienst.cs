/*
 * Hosts the import as a Windows service. OnStart creates SystemUeberwachung, whose constructor
 * sets up the folder watchers and the five-minute import timer, and OnStop calls its
 * beendeUeberwachung. The remaining overrides pass straight through to ServiceBase.
 * ImportDienstInstaller registers the service under the LocalSystem account with delayed automatic
 * start when the assembly is installed with InstallUtil.
 */
using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;
using QuaroVio.Server.ImportDienst.Funktionen;

namespace QuaroVio.Server.ImportDienst
{
    /// <summary>
    /// Klasse erbt die Standard Dienst Funktionen
    /// </summary>
    public class ImportDienst : ServiceBase
    {
        /// <summary>
        /// Created in OnStart; OnStop uses it without a null check, so it relies on OnStart having
        /// run.
        /// </summary>
        private SystemUeberwachung _ueberwachungSystem;

        /// <summary>
        /// Konstruktor des Services
        /// legt Diensteigenschaften fest
        /// </summary>
        public ImportDienst()
        {
            ServiceName = "QuaroVio Import Dienst";
            // Event log entries that ServiceBase writes go to the Application log.
            EventLog.Log = "Application";
            CanHandlePowerEvent = true;
            CanHandleSessionChangeEvent = true;
            CanPauseAndContinue = true;
            CanShutdown = true;
            CanStop = true; 
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #region Service Funktionen

        protected override void OnStart(string[] args)
        {
            // All startup work happens synchronously in the constructor, so OnStart returns only
            // after the facility list is loaded and the timer is scheduled.
            _ueberwachungSystem = new SystemUeberwachung();
            base.OnStart(args);
        }

        protected override void OnStop()
        {
            _ueberwachungSystem.beendeUeberwachung();
            base.OnStop();
        }

        protected override void OnContinue()
        {
            base.OnContinue();
        }

        protected override void OnCustomCommand(int command)
        {
            base.OnCustomCommand(command);
        }

        
        protected override bool OnPowerEvent(PowerBroadcastStatus powerStatus)
        {
            return base.OnPowerEvent(powerStatus);
        }

        protected override void OnSessionChange(SessionChangeDescription changeDescription)
        {
            base.OnSessionChange(changeDescription);
        }
        #endregion
        public static void Main()
        {
            // Run blocks until the service stops, and it expects the process to be started by the
            // service control manager.
            ServiceBase.Run(new ImportDienst());
        }
    } // ImportDienst
    [RunInstaller(true)]
    public class ImportDienstInstaller : Installer
    {
        private ServiceProcessInstaller prozess;
        private ServiceInstaller dienst;
        /// <summary>
        /// The name under which the service is registered with the service control manager.
        /// </summary>
        private const string DIENSTNAME = "QuaroVioImportServer";
        private const string DIENSTBESCHREIBUNG = "Import Server fuer DPV";
        private const string DIENSTANZEIGENAME = "DPV Import Server";

        /// <summary>
        /// LocalSystem runs the service with full local rights, and installation needs no account
        /// credentials.
        /// </summary>
        private readonly ServiceAccount dienstKonto = ServiceAccount.LocalSystem;
        private readonly string dienstName = DIENSTNAME;
        private readonly string dienstBeschreibung = DIENSTBESCHREIBUNG;
        private readonly string dienstAnzeigeName = DIENSTANZEIGENAME;
        private readonly ServiceStartMode dienstStartModus = ServiceStartMode.Automatic;


        public ImportDienstInstaller()
        {
            prozess = new ServiceProcessInstaller{Account = dienstKonto };
            // DelayedAutoStart starts the service shortly after the other automatic services at
            // boot.
            dienst = new ServiceInstaller
            {
                ServiceName = dienstName, Description = dienstBeschreibung, DisplayName = dienstAnzeigeName,
                StartType = dienstStartModus, DelayedAutoStart = true
            };
            Installers.Add(prozess);
            Installers.Add(dienst);
        }
    }
} // namespace QuaroVio.Server.ImportDienst
