/*
 * Runs the step per signature like its base and, when postTemplate is set, once more in the
 * templatedpv database.
 */
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [DataContract(Name = "MigrationDatenSchritteAuswahlOptionPost", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionPost : MigrationDatenSchritteAuswahlOptionSignaturBasis
    {
        public override void fuehreSchrittAusDatenbank(string befehlSQL, Datenbankzugriff zugriffDatenbank)
        {
            base.fuehreSchrittAusDatenbank(befehlSQL, zugriffDatenbank);
            // This extra run uses the original befehlSQL, so placeholder replacement and any COM
            // result from the signature loop do not apply to it.
            if (this.postTemplate)
            {
                Trace.WriteLine("Für Template");
                BefehlAusfuehrenDatenbank(befehlSQL, "templatedpv", zugriffDatenbank);
            }
        }
    }
}
