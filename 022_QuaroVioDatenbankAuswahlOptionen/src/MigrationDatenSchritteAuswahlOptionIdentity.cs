/*
 * Adds identity generation to primary key columns in each signature's database, choosing a restart
 * value above every existing key. For each signature that passes the filter it reads the current
 * maximum of each configured key column from PostgreSQL and from an XML document returned by the
 * COM procedure. It then runs one ALTER TABLE statement per configured table in that signature's
 * database.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using QuaroVio.Server.Daten.Modelle;
using System.Data.Entity;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Linq;

namespace QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL
{
    [DataContract(Name = "MigrationDatenSchritteAuswahlOptionIdentity", Namespace = "")]
    public class MigrationDatenSchritteAuswahlOptionIdentity : MigrationDatenSchritteAuswahlOptionSignaturBasis
    {
        /// <summary>
        /// Returns the largest key in the table, or 0 when max() yields NULL, as for an empty
        /// table.
        /// </summary>
        private int HoleMaximaleIDPostgreSQL(string tabelle, string primaerschluesselFeld, DatenbankModel modelDatenbank)
        {
            int idTabelle = 0;
            var abfrage = "SELECT max(" + primaerschluesselFeld + ") from " + tabelle + ";";
            var ergebnis = modelDatenbank.HoleWertAusDatenbank<int?>(abfrage);
            if (ergebnis.HasValue)
            {
                idTabelle = ergebnis.Value;
            }

            return idTabelle;
        }

        /// <summary>
        /// Looks up the element named like the key field under root/patmax; a missing element or
        /// text that does not parse as int gives 0. The root must contain a patmax element, or
        /// Element returns null and the call throws.
        /// </summary>
        private int HoleMaximaleIdMaxpat(string primaerschluesselFeld, XDocument maxPatXml)
        {
            int idTabelle = 0;

            XElement elementAktuell = maxPatXml.Root.Element("patmax").Element(primaerschluesselFeld);
            if (elementAktuell != null)
            {
                int.TryParse(elementAktuell.Value, out idTabelle);
            }

            return idTabelle;
        }

        /// <summary>
        /// Calls the COM procedure without loading structures and parses its string result as XML;
        /// malformed text makes XDocument.Parse throw.
        /// </summary>
        private XDocument HoleMaxpatTabelle(Signatur signatur)
        {
            var ergebnisXml = RufeFunktionFoxproAuf(signatur, false);
            return XDocument.Parse(ergebnisXml);
        }

        private string ErstelleSqlBefehle(Signatur signatur, DatenbankModel modelDatenbank, XDocument maxPatXml)
        {
            var builder = new StringBuilder();
            foreach (var tabellenIdentitySchluessel in this.listeTabellenIdentitySchluessel)
            {
                var idMaximalDatenbank = HoleMaximaleIDPostgreSQL(tabellenIdentitySchluessel.tabelle, tabellenIdentitySchluessel.primaerschluesselFeld, modelDatenbank);
                var idMaximalMaxpat = HoleMaximaleIdMaxpat(tabellenIdentitySchluessel.primaerschluesselFeld, maxPatXml);
                // The restart value exceeds both sources: database max 120 and XML max 150 give
                // RESTART 151; both 0 give 1.
                var idNeu = System.Math.Max(idMaximalDatenbank, idMaximalMaxpat) + 1;
                // Each entry of listeTabellenIdentitySchluessel yields one statement line, so an
                // empty list produces an empty string and BefehlAusfuehrenDatenbank then does
                // nothing.
                var befehl = string.Format("ALTER TABLE {0} ALTER {1} ADD GENERATED ALWAYS AS IDENTITY (RESTART {2});", tabellenIdentitySchluessel.tabelle, tabellenIdentitySchluessel.primaerschluesselFeld, idNeu);
                builder.AppendLine(befehl);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Ignores befehlSQL and the inherited placeholder pipeline; the statements are built per
        /// signature from the current key maxima.
        /// </summary>
        public override void fuehreSchrittAusDatenbank(string befehlSQL, Datenbankzugriff zugriffDatenbank)
        {
            foreach (var signaturInfo in this.listeSignaturenMigration)
            {
                if (!SollSchrittMigrationAusgefuehrtWerden(signaturInfo.signaturInhaltInitialisieren, this.durchfuehrungInhaltInitialisieren))
                {
                    continue;
                }

                var signatur = signaturInfo.signatur;
                var zugriffSignatur = new Datenbankzugriff(signatur.ErstelleNameDatenbank(), zugriffDatenbank.portDatenbank, zugriffDatenbank.benutzerDatenbank, zugriffDatenbank.hostDatenbank);
                DatenbankModel modelSignatur = new DatenbankModel(zugriffSignatur.ErstelleParameterVerbindungDatenbank());
                // The connection is open while the maxima are read and the COM call runs; the
                // ALTER statements then run through a separate model for the same database name.
                modelSignatur.Database.Connection.Open();
                var befehlNeu = ErstelleSqlBefehle(signaturInfo.signatur, modelSignatur, HoleMaxpatTabelle(signaturInfo.signatur));
                modelSignatur.Database.Connection.Close();
                BefehlAusfuehrenDatenbank(befehlNeu, signaturInfo.signatur.ErstelleNameDatenbank(), zugriffDatenbank);
            }
        }

        /// <summary>
        /// Skips a signature marked for content initialization unless this step also performs
        /// content initialization.
        /// </summary>
        protected override bool SollSchrittMigrationAusgefuehrtWerden(bool signaturInhaltInitialisieren, bool schrittInhaltinitialisieren)
        {
            if (signaturInhaltInitialisieren && !schrittInhaltinitialisieren)
            {
                return false;
            }

            return true;
        }
    }
}
