namespace QuaroVio.Server.Allgemein.Basisklassen
{
    /// <summary>
    /// Grundlage der Datenobjekte (DBO), die zwischen Entität und Datentransfer (DTO) umgewandelt werden.
    /// </summary>
    public abstract class DBOBasis
    {
    }
}
