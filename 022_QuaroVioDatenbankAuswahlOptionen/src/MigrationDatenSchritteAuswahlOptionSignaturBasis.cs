/*
 * Runs a migration step once per signature in listeSignaturenMigration, filtered by
 * SollSchrittMigrationAusgefuehrtWerden, which subclasses can override. For each signature kept,
 * the SQL is optionally replaced by the COM procedure's output, then the <<signatur>> and
 * <<verzeichnis>> placeholders are substituted as the flags say. The result runs in nameDatenbank
 * or, for the name signatur_datenbank, in the signature's own database.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using System.Runtime.Serialization;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionPost))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionMigration))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionInhalt))]
    [KnownType(typeof(MigrationDatenSchritteAuswahlOptionIdentity))]
    [DataContract(Namespace = "")]
    public abstract class MigrationDatenSchritteAuswahlOptionSignaturBasis : MigrationDatenSchritteAuswahlOptionBasis
    {
        /// <summary>
        /// Every occurrence of the token is replaced by the lowercase form of the signature.
        /// </summary>
        private string ErsetzeSignaturInSQLBefehl(string befehlSQL, Signatur signatur)
        {
            return ErsetzeTextInSQLBefehl(befehlSQL, "<<signatur>>", signatur.HoleSignaturKleinbuchstaben());
        }

        private string ErsetzeVerzeichnisInSQLBefehl(string befehlSQL)
        {
            return ErsetzeTextInSQLBefehl(befehlSQL, "<<verzeichnis>>", Konfiguration.ladeEinstellung("DirectoryPath"));
        }

        private string ErsetzeTextInSQLBefehl(string befehlSQL, string textSuche, string textErsetzung)
        {
            return befehlSQL.Replace(textSuche, textErsetzung);
        }

        /// <summary>
        /// Skips a signature only when it wants content initialization and this step does not:
        /// (true, false) gives false, every other combination gives true.
        /// </summary>
        protected virtual bool SollSchrittMigrationAusgefuehrtWerden(bool signaturInhaltInitialisieren, bool schrittInhaltinitialisieren)
        {
            if (signaturInhaltInitialisieren && !schrittInhaltinitialisieren)
            {
                return false;
            }

            return true;
        }

        public override void fuehreSchrittAusDatenbank(string befehlSQL, Datenbankzugriff zugriffDatenbank)
        {
            foreach (var signaturInfo in this.listeSignaturenMigration)
            {
                if (SollSchrittMigrationAusgefuehrtWerden(signaturInfo.signaturInhaltInitialisieren, this.durchfuehrungInhaltInitialisieren))
                {
                    var befehlNeu = befehlSQL;
                    // A set funktionFoxpro discards befehlSQL entirely; the COM result becomes the
                    // command, and the substitutions below then apply to it.
                    if (!string.IsNullOrEmpty(this.funktionFoxpro))
                    {
                        befehlNeu = RufeFunktionFoxproAuf(signaturInfo.signatur, true);
                    }

                    if (this.ersetzeSignatur)
                    {
                        befehlNeu = ErsetzeSignaturInSQLBefehl(befehlNeu, signaturInfo.signatur);
                    }

                    if (this.ersetzeVerzeichnis)
                    {
                        befehlNeu = ErsetzeVerzeichnisInSQLBefehl(befehlNeu);
                    }

                    var datenbank = this.nameDatenbank;
                    // The literal name signatur_datenbank selects each signature's own database
                    // instead of one fixed database.
                    if (this.nameDatenbank == "signatur_datenbank")
                    {
                        datenbank = signaturInfo.signatur.ErstelleNameDatenbank();
                    }

                    BefehlAusfuehrenDatenbank(befehlNeu, datenbank, zugriffDatenbank);
                }
            }
        }
    }
}
