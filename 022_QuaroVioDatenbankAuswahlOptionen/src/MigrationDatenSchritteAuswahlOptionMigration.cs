/*
 * Names an XML step type that uses the inherited per-signature SQL pipeline unchanged.
 */
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [DataContract(Name = "MigrationDatenSchritteAuswahlOptionMigration", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionMigration : MigrationDatenSchritteAuswahlOptionSignaturBasis
    {
    }
}
