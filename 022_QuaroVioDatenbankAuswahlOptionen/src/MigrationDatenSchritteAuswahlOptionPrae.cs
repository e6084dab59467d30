/*
 * Names an XML step type that runs its SQL once in nameDatenbank through the base behavior,
 * without a signature loop.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [DataContract(Name = "MigrationDatenSchritteAuswahlOptionPrae", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionPrae : MigrationDatenSchritteAuswahlOptionBasis
    {
    }
}
