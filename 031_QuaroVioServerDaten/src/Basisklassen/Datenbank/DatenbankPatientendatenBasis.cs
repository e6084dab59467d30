using QuaroVio.Server.Allgemein.Basisklassen;

namespace QuaroVio.Server.Daten.Basisklassen.Datenbank
{
    /// <summary>
    /// Grundlage der Entitäten der Patientendaten.
    /// </summary>
    public abstract class DatenbankPatientendatenBasis : DatenbankBasis
    {
    }
}
