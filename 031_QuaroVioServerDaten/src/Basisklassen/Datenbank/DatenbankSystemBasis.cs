using QuaroVio.Server.Allgemein.Basisklassen;

namespace QuaroVio.Server.Daten.Basisklassen.Datenbank
{
    /// <summary>
    /// Grundlage der Entitäten der Systemdaten.
    /// </summary>
    public abstract class DatenbankSystemBasis : DatenbankBasis
    {
    }
}
