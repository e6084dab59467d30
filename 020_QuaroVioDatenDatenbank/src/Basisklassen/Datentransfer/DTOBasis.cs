using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer
{
    /// <summary>
    /// Grundlage der DB-Transferklassen.
    /// </summary>
    [DataContract]
    public abstract class DTOBasis
    {
    }
}
