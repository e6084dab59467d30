using System.Configuration.Install;
using System.ComponentModel;
using System.ServiceProcess;

namespace QuaroVio.Server
{
  /// <summary>
  /// RunInstaller(true) lets InstallUtil.exe find this installer by reflection and run it.
  /// </summary>
  [RunInstaller(true)]
  public class DienstInstaller : Installer
  {
    ServiceProcessInstaller prozess;
    ServiceInstaller dienst;

    const string DIENSTNAME = "DPVDataServer";
    const string DIENSTBESCHREIBUNG = "Daten Server fuer DPV";
    const string DIENSTANZEIGENAME = "DPV Daten Server";

    ServiceAccount dienstKonto = ServiceAccount.LocalSystem;
    string dienstName = DIENSTNAME;
    string dienstBeschreibung = DIENSTBESCHREIBUNG;
    string dienstAnzeigeName = DIENSTANZEIGENAME;
    ServiceStartMode dienstStartModus = ServiceStartMode.Automatic;

    public DienstInstaller()
    {
      // Dienstprozess Initialisierung - setzt die Account Informationen
      prozess = new ServiceProcessInstaller();
      // The service process runs under the LocalSystem account, so no user name or password is
      // asked for at install time.
      prozess.Account = dienstKonto;

      // Dienst initialisieren - setzt die Dienst als Name, Beschreibung, Anzeigename und Start Modus
      dienst = new ServiceInstaller();
      dienst.ServiceName = dienstName;
      dienst.Description = dienstBeschreibung;
      dienst.DisplayName = dienstAnzeigeName;
      // Automatic starts the service at system boot.
      dienst.StartType = dienstStartModus;

      // Diese beiden Dienst installieren.
      // Jetzt koennen Dienste ueber InstallUtil.exe installiert werden
      Installers.Add(prozess);
      // Both installers have to be in the collection, because the ServiceInstaller takes its
      // account from the ServiceProcessInstaller.
      Installers.Add(dienst);
    }
  }
}
