/*
 * Prepares the database in two phases: first every signature flagged false has its data exported
 * as CSV into a temp migration folder by a COM component, after which NUL characters are stripped
 * from the CSV files. Then each migration step loaded from the PostgreSQL option set receives its
 * SQL text from an embedded resource, the shared content and identity lists and the signature
 * list, and runs against the given database access. The signature list is fixed at construction
 * and drives both the export and every migration step.
 */
namespace QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using QuaroVio.Allgemein.BasisKlassen.Strukturen;
    using QuaroVio.Allgemein.Erweiterungen;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Datenbank.AuswahlOptionen.Klassen.PostgreSQL;
    using QuaroVio.Datenbank.Verwaltung.Basisklassen;
    using QuaroVio.Server.Allgemein.Hilfsobjekte;
    using dpvdatenzugriff;

    /// <summary>
    /// Die Klasse <c>DatenbankInitialisierung</c> implementiert die Funktionen zum Initialisieren der Datenbank.
    /// </summary>
    public class DatenbankInitialisierung
    {
        /// <summary>
        /// Each entry pairs a signature with a flag: false means its data is exported through the
        /// COM component before migration, true means the export is skipped.
        /// </summary>
        private List<(Signatur, bool)> _listeSignaturenInitialisierung;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatenbankInitialisierung"/> Klasse.
        /// </summary>
        public DatenbankInitialisierung()
        {
            // Built once from the data folder contents, so later changes on disk are not seen by
            // this instance.
            _listeSignaturenInitialisierung = ErstelleListeSignaturen();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatenbankInitialisierung"/> Klasse mit den angegebenen Signaturen.
        /// </summary>
        /// <param name="listeSignaturenInitialisierung">Die gewünschten Signaturen für die Initialisierung.</param>
        public DatenbankInitialisierung(List<(Signatur, bool)> listeSignaturenInitialisierung)
        {
            // The caller's list reference is stored as is; a null list fails with an exception in
            // the export loop when InitialisiereDatenbank runs.
            _listeSignaturenInitialisierung = listeSignaturenInitialisierung;
        }

        /// <summary>
        /// Initialisiert die DPV-Datenbank.
        /// </summary>
        /// <param name="zugriffDatenbank">Der verwendete Datenbankzugriff.</param>
        public void InitialisiereDatenbank(Datenbankzugriff zugriffDatenbank)
        {
            // The export and the CSV cleanup finish completely before the first migration step
            // starts.
            AufrufExportCSVTabellen(_listeSignaturenInitialisierung);
            var migrationDatenSchritteAuswahlOptionenPostgreSql = MigrationDatenSchritteAuswahlOptionBasis.ladeOptionen();

            // Both initializers are created once, and their lists are handed by reference to every
            // step, so all steps share the same list instances.
            var datenbankInhaltInitialisierer = new DatenbankInhaltInitialisierer();
            var datenbankIdentityInitialisierer = new DatenbankIdentityInitialisierer();

            foreach (var migrationDatenSchritt in migrationDatenSchritteAuswahlOptionenPostgreSql)
            {
                // Yields an empty string when the step names no SQL file.
                var sqlBefehl = ErmittleSqlBefehl(migrationDatenSchritt);
                migrationDatenSchritt.listeKlassenInhaltInitialisierung = datenbankInhaltInitialisierer.listeKlassenInitialisierung;
                migrationDatenSchritt.listeTabellenIdentitySchluessel = datenbankIdentityInitialisierer.listeTabellenSchluessel;
                migrationDatenSchritt.listeSignaturenMigration = _listeSignaturenInitialisierung;
                // Steps run in the order ladeOptionen returns them; an exception in one step ends
                // the loop and leaves the later steps unrun.
                migrationDatenSchritt.fuehreSchrittAusDatenbank(sqlBefehl, zugriffDatenbank);
            }
        }

        private void AufrufExportCSVTabellen(List<(Signatur, bool)> listeSignaturen)
        {
            // The data folder holds one subfolder per signature, and the temp folder receives the
            // CSV output; both hang off the configured user data folder.
            var pfadAnwenderdatenordner = Konfiguration.ladeEinstellung("DirectoryPath");
            var pfadDatenbankOrdner = Path.Combine(pfadAnwenderdatenordner, "Datenbank\\Daten");
            var pfadMigrationTemp = Path.Combine(pfadAnwenderdatenordner, "Datenbank\\Temp\\dpvmigration");

            foreach (var signatur in listeSignaturen)
            {
                // With a list built from the data folder, the demo entry carries true and is
                // skipped here.
                if (!signatur.Item2)
                {
                    var clsid = new Guid("00265E33-9CFC-4CA6-BD98-63C4E37F661C");
                    // A new COM instance is created for each exported signature from the fixed
                    // CLSID; CreateInstance fails if that class is not registered.
                    var dpvDatenZugriff = (global::dpvdatenzugriff.dpvdatenzugriff)Activator.CreateInstance(Marshal.GetTypeFromCLSID(clsid));
                    dpvDatenZugriff.StarteComServer();
                    // Points the component at this signature's own subfolder below the data folder
                    // before the procedure call.
                    dpvDatenZugriff.setzesignaturpfad(pfadDatenbankOrdner, signatur.Item1.HoleOrdnerSignatur());
                    var sprache = Konfiguration.ladeEinstellung("EinstellungSprache");
                    // Passes the signature text, the quoted temp and user data paths and the
                    // language setting; the five remaining parameter slots are null.
                    dpvDatenZugriff.rufeProzedurAufParameter(
                        "dump_dpv",
                        "csv_export",
                        signatur.Item1.ToString(),
                        pfadMigrationTemp.fuegeAnfuehrungszeichenAn(),
                        pfadAnwenderdatenordner.fuegeAnfuehrungszeichenAn(),
                        sprache,
                        null,
                        null,
                        null,
                        null,
                        null);
                    // Each export therefore runs in its own start/stop cycle of the COM server.
                    dpvDatenZugriff.BeendeComServer();
                }
            }

            // Runs once after all exports; when no export created the temp folder, as on a fresh
            // install with only skipped signatures, there is nothing to clean.
            if (Directory.Exists(pfadMigrationTemp))
            {
                BereinigeCsvDateien(pfadMigrationTemp);
            }
        }

        private void BereinigeCsvDateien(string pfadMigrationTemp)
        {
            // Expects one folder per center below the temp folder, with table folders one level
            // down.
            var zentrumPfade = Directory.GetDirectories(pfadMigrationTemp);
            foreach (var zentrumPfad in zentrumPfade)
            {
                var alleQuellTabelPfade = Directory.GetDirectories(zentrumPfad).ToList();
                // The center folder is inserted at index 0 so its own CSV files are cleaned as
                // well; for example temp/A/x.csv and temp/A/T/y.csv are handled, while
                // temp/A/T/S/z.csv is not visited.
                alleQuellTabelPfade.Insert(0, zentrumPfad);

                foreach (var quelltabellenPfad in alleQuellTabelPfade)
                {
                    var csvDaten = Directory.GetFiles(quelltabellenPfad, "*.csv");
                    foreach (var csvDatei in csvDaten)
                    {
                        // The whole file is loaded into memory, and WriteAllText writes it back in
                        // UTF-8.
                        var datei = File.ReadAllText(csvDatei).Replace("\0", string.Empty);
                        File.WriteAllText(csvDatei, datei);
                    }
                }
            }
        }

        private string ErmittleSqlBefehl(MigrationDatenSchritteAuswahlOptionBasis schrittMigration)
        {
            // Stays empty when the step has no SQL file name.
            var sqlBefehl = string.Empty;

            if (!string.IsNullOrEmpty(schrittMigration.pfadSqlDatei))
            {
                var assembly = Assembly.GetExecutingAssembly();
                // The resource name is built from the step's file name, e.g. a step file "x" maps
                // to QuaroVio.Datenbank.Verwaltung.Ressourcen.SQLDateien.x.txt; a missing resource
                // yields a null stream and the StreamReader throws.
                var dateiname = $"QuaroVio.Datenbank.Verwaltung.Ressourcen.SQLDateien.{schrittMigration.pfadSqlDatei}.txt";
                using (var dateistrom = assembly.GetManifestResourceStream(dateiname))
                using (var streamreader = new StreamReader(dateistrom))
                {
                    // The full resource text becomes one string that is passed unchanged to the
                    // step.
                    sqlBefehl = streamreader.ReadToEnd();
                }
            }

            return sqlBefehl;
        }

        private List<(Signatur, bool)> ErstelleListeSignaturen()
        {
            var listeSignaturenInitialisierung = new List<(Signatur, bool)>();
            var pfadAnwenderdatenordner = Konfiguration.ladeEinstellung("DirectoryPath");
            var pfadDatenbankordner = Path.Combine(pfadAnwenderdatenordner, "Datenbank\\Daten");

            // Für den Fall, dass eine alte Instanzdatenbank vorhanden ist, müssen die DPVDaten ermittelt werden.
            if (File.Exists(Path.Combine(pfadDatenbankordner, "diabetik.dbf")))
            {
                // The result then has exactly one entry, the demo signature with false, so its
                // data is exported.
                listeSignaturenInitialisierung.Add((Signatur.ErstelleDemoSignatur(), false));
            }
            else
            {
                // Each subfolder name becomes a signature flagged false; GetDirectories throws if
                // the data folder does not exist.
                var alleSignaturen = Directory.GetDirectories(pfadDatenbankordner);
                foreach (var signaturOrdner in alleSignaturen)
                {
                    listeSignaturenInitialisierung.Add((new Signatur(new DirectoryInfo(signaturOrdner).Name), false));
                }

                // The demo signature comes last and is flagged true, so it joins the migration
                // without an export; for example, folders A and B give (A,false), (B,false),
                // (Demo,true).
                listeSignaturenInitialisierung.Add((Signatur.ErstelleDemoSignatur(), true));
            }

            return listeSignaturenInitialisierung;
        }
    }
}
