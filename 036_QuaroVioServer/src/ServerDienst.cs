using QuaroVio.Allgemein.Funktionen;
using QuaroVio.DatenDienst;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Timers;

namespace QuaroVio.Server
{
  ///<summary>
  /// Datendienst im Sinne des Betriebssystems
  /// Besteht aus einem erzeugten WCF-Service (HostService) und den zugehörenden Code
  /// Sobald der Host von OS gestartet wird, erzeugt dieser den WCF Dienst, der als Dienstklasse deklariert ist.
  ///</summary>
  public class ServerDienst : ServiceBase
  {
    private NamedPipeServerStream _leitung;
    private Thread _threadPipe;
    private bool _direktBeenden = false;

    private ServiceHost _dienstHost = null;

    ///<summary>
    /// Host für den WCF-Dienst. Wird vom Dienstprogramm asugewwerete und erzeugt 
    ///</summary>
    public ServiceHost dienstHost
    {
      get { return _dienstHost; }
      set { _dienstHost = value; }
    }
    private readonly System.Timers.Timer _timer = new System.Timers.Timer();

    private const string DPVSERVER = "DPVServer";

    private const string KONSOLESTART = "{0}::starte Dienst...";
    private const string KONSOLEBEREIT = "{0}::bereit (ENTER zum Beenden)";
    private const string KONSOLEBEENDUNG = "{0}::beende Dienst";

    private const string KONSOLE = "console";
    private const string ENDE = "end";

    private static ServiceHost[] Hosts;


    ///<summary>
    /// Klasse zur Erzeugung eines Datendiest. Der Datendienst benutzt einen 
    /// Wraper, der diese Klasse in einen "Service" kapselt. Der Service kann
    /// dann im Betriebssystem Windows gestartet werden und arbeitet dann als 
    /// Daemon. Ankommende Anfragen werden an den Service weiter geleitet.
    /// Der Service wird bei Start über die Start und Stop Methoden gesteuert
    /// </summary>
    ///
    public ServerDienst()
    {

      // Name des Dienstes (z.b. in den Meldungen in Ereignisprotokoll)
      ServiceName = DPVSERVER;
    }

    ///<summary>
    /// Unterprogramm zur Steuerung des Programms als Konsole
    /// Ermoicht ein Starten aus der Konsole heraus ohne Dienst
    /// Aufruf über Kommandozeile mit den Parametern console bzw. console end
    ///</summary>
    private void starteKonsole(String endeParameter)
    {
      // Main passes "" unless the second argument is "end", so endeParameter is never null here.
      if (endeParameter.Equals(ENDE))
      {
        _direktBeenden = true;
      }
      Console.WriteLine(String.Format(KONSOLESTART, this.GetType().FullName));
      OnStart(null);
      Console.WriteLine(String.Format(KONSOLEBEREIT, this.GetType().FullName));
      // With "end", the hosts are opened and closed straight away without waiting for ENTER.
      if (!_direktBeenden)
      {
        Console.ReadLine();
      }
      OnStop();
      Console.WriteLine(String.Format(KONSOLEBEENDUNG, this.GetType().FullName));
    }

    ///<summary>
    /// Startet PIPE Verbindung zum Prozess Importdienst, um den Import der Daten aus 
    /// einem CGMS Festspeicher zu aktivieren.
    ///</summary>
    private void startePipe()
    {
      // Both branches create a pipe with the same name, inbound only, allowing one instance.
      if (Environment.OSVersion.Platform == PlatformID.Unix)
      {
        // Mono kennt unter Unix weder PipeSecurity noch den Nachrichtenmodus; die Leitung wird nur für den Verbindungsaufbau genutzt
        _leitung = new NamedPipeServerStream("DPVServerUpdateCGMS", PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous, 1024, 1024);
      }
      else
      {
        PipeSecurity sicherheit = new PipeSecurity();
        // Every user gets read and write access, so client processes under other accounts can
        // connect.
        sicherheit.SetAccessRule(new PipeAccessRule(Benutzerrechte.ladeBenutzerJeder(), PipeAccessRights.ReadWrite | PipeAccessRights.Synchronize, AccessControlType.Allow));

        _leitung = new NamedPipeServerStream("DPVServerUpdateCGMS", PipeDirection.In, 1, PipeTransmissionMode.Message, PipeOptions.Asynchronous, 1024, 1024, sicherheit);
      }
      try
      {
        // This blocks the pipe thread until a client connects, which is why it runs apart from
        // OnStart.
        _leitung.WaitForConnection();
      }
      catch (Exception)
      {
        // Leitung wurde beim Beenden des Dienstes geschlossen
        return;
      }

      try
      {
        // No data is read from the pipe, because the connection itself triggers the import.
        new QuaroVio.DatenDienst.Server().importiereVorhandeneCGMSDaten();
      }
      catch (Exception e)
      {
        // A failed import is only printed, and the pipe still goes on to wait for the next client.
        Console.WriteLine(e.ToString());
      }
      // Only one instance is allowed, so the used one is closed and a new one is created for the
      // next connection.
      _leitung.Close();
      startePipe();
    }

    ///<summary>
    /// Start des Dienstes (nach Init im OS). Erzeugt den WCF Service und startet ihn.
    /// Die in dem Dienst bereitgestellen Funktionen stehen (synchron bereit)
    ///</summary>
    protected override void OnStart(string[] args)
    {
      // Sicherstellen, dass eine bestehende Verbindung geschlossen wird
      if (dienstHost != null)
      {
        dienstHost.Close();
      }

      starteHosts();
      // Trennung des PIPE Kommunikation, da der Import der Datendaten von Festspeicher 
      // unter Umständen sehr lange dauern kann. Kein Grund andere Anfragen während
      // dieser Zeit zurückzuweisen
      _threadPipe = new Thread(startePipe);
      _threadPipe.Start();
    }

    ///<summary>
    /// Erzeugt die WCF Hosts der Dienste und öffnet sie (Endpunkte aus der Konfiguration)
    ///</summary>
    public static ServiceHost[] starteHosts()
    {
      // WCF Hosts zur Kommunikation initialisieren
      Hosts = new ServiceHost[]{ new ServiceHost(typeof(QuaroVio.DatenDienst.Server)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.Statistik)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.ImportDienst)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.DDGAnerkennung)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.WordArztbriefVerwaltung)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.AnmeldeDienst)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.WatchdogDienst)),
                                 new ServiceHost(typeof(QuaroVio.DatenDienst.DatensicherungTransferDienst))};
      // A host that fails to open is only logged, and the other hosts still open.
      foreach (ServiceHost host in Hosts)
      {
        registriereDienstHost(host);
      }
      // The array is also kept in the static Hosts field so that OnStop can close it.
      return Hosts;
    }

    ///<summary>
    /// Stopt den WCF Service
    ///</summary>
    protected override void OnStop()
    {
      _timer.Stop();

      if (dienstHost != null)
      {
        dienstHost.Close();
        dienstHost = null;
      }
      foreach (ServiceHost host in Hosts)
      {
        if (host != null) host.Close();
      }
      // Closing the pipe makes a waiting WaitForConnection throw, which ends the pipe thread.
      _leitung.Close();
      _leitung.Dispose();
      _leitung = null;
      // Abort also ends the thread while an import is still running.
      _threadPipe.Abort();
    }

    ///<summary>
    /// Startadresse des Dienstes als WCF Anwendung im Windows Betriebssystem oder in der Konsole
    ///</summary>
    public static void Main(String[] args)
    {
      // Üerprüfung der Parameter in args. 
      if (args.Length > 0 && args[0].Equals(KONSOLE))
      {
        String endeParameter = "";
        // Any second argument other than "end" gives the interactive console run.
        if (args.Length > 1 && args[1].Equals(ENDE))
        {
          endeParameter = args[1];
        }
        new ServerDienst().starteKonsole(endeParameter);
      }
      else
      {
        // Betriebssystem starten lassen
        ServiceBase.Run(new ServerDienst());
      }
    }

    /// <summary>
    /// Öffnet einen Host
    /// </summary>

    public static void registriereDienstHost(ServiceHost host)
    {
      // Sicherstellen, dass der Host geöffnet ist. 
      try
      {
        host.Open();
      }
      catch (Exception e)
      {
        // The exception goes to the trace listeners and to the console, because as a service there
        // is no visible console.
        Trace.WriteLine(e);
        Console.WriteLine(e);
      }
    }
  }
}
