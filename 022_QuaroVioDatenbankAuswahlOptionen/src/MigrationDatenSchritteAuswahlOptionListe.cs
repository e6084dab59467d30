/*
 * Root collection for the step list; its XML element is named optionenMigrationDatenSchritt with
 * no namespace, and items are read as MigrationDatenSchritteAuswahlOptionBasis using the listed
 * known subtypes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionPrae))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionPost))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionMigration))]
    [CollectionDataContract(Name = "optionenMigrationDatenSchritt", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionListe : List<MigrationDatenSchritteAuswahlOptionBasis>
    {

    }
}
