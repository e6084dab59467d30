using QuaroVio.Allgemein.Auflistungen;
using System;

namespace QuaroVio.Allgemein.AttributKlassen
{
  /// <summary>
  /// Validiert das Installationsseitenfeld auf richtige Werte
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
  public class InstallationSeiteValidierungAttribute : Attribute
  {
    /// <summary>
    /// One validation page per property, because AllowMultiple is false and the attribute is not
    /// inherited by overriding properties.
    /// </summary>
    AuflistungenInstallation.seitenInstallation _installationsSeite;
    /// <summary>
    /// Auf welcher Installationsseite befindet diese Validierung?
    /// </summary>
    public AuflistungenInstallation.seitenInstallation installationsSeite { get => _installationsSeite; set => _installationsSeite = value; }

    /// <summary>
    /// Validiert das Installationsseitenfeld auf richtige Werte
    /// </summary>
    /// <param name="installationSeite">Auf welcher Installationsseite befindet diese Validierung?</param>
    public InstallationSeiteValidierungAttribute(AuflistungenInstallation.seitenInstallation installationSeite)
    {
      // The page is fixed at compile time, since attribute arguments must be constants.
      installationsSeite = installationSeite;
    }
  }
}
