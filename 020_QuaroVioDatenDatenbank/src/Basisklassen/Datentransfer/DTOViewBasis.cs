/*
 * Empty abstract base for view transfer classes, adding nothing to DTOBasis.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer
{
    [DataContract]
    public abstract class DTOViewBasis : DTOBasis
    {
    }
}
