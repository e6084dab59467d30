/*
 * Runs the SQL produced by the configured content initializers in the databases chosen per
 * signature, but only where both the signature and the step request content initialization.
 */
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using System.Runtime.Serialization;
using System.Text;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [DataContract(Name = "MigrationDatenSchritteAuswahlOptionInhalt", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionInhalt : MigrationDatenSchritteAuswahlOptionSignaturBasis
    {
        /// <summary>
        /// Starts with two session settings, then appends each initializer's statements after a
        /// blank line; an empty list leaves only the settings.
        /// </summary>
        private string ErstelleBefehlSQL()
        {
            var builder = new StringBuilder();
            builder.AppendLine("SET client_encoding = 'UTF8';");
            builder.AppendLine("SET standard_conforming_strings = on;");
            foreach (var klasseInitialisierung in this.listeKlassenInhaltInitialisierung)
            {
                builder.AppendLine();
                builder.AppendLine(klasseInitialisierung.ErstelleAnweisungenSQL());
            }

            return builder.ToString();
        }

        public override void fuehreSchrittAusDatenbank(string befehlSQL, Datenbankzugriff zugriffDatenbank)
        {
            // The given befehlSQL is discarded; the base loop still replaces the built text with
            // the COM result when funktionFoxpro is set, and applies the placeholder
            // substitutions.
            base.fuehreSchrittAusDatenbank(ErstelleBefehlSQL(), zugriffDatenbank);
        }

        protected override bool SollSchrittMigrationAusgefuehrtWerden(bool signaturInhaltInitialisieren, bool schrittInhaltinitialisieren)
        {
            // True only when both flags are true, so unlike the default filter, signatures without
            // content initialization are skipped as well.
            return signaturInhaltInitialisieren & schrittInhaltinitialisieren;
        }
    }
}
