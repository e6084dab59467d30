/*
 * Empty abstract base for table transfer classes, adding nothing to DTOBasis.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenbank.Basisklassen.Datentransfer
{
    [DataContract]
    public abstract class DTOTabelleBasis : DTOBasis
    {
    }
}
