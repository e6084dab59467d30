using QuaroVio.Server.Allgemein.Basisklassen;

namespace QuaroVio.Server.Daten.Basisklassen.Datenbank
{
    /// <summary>
    /// Grundlage der Entitäten der DDG-Daten.
    /// </summary>
    public abstract class DatenbankDDGBasis : DatenbankBasis
    {
    }
}
