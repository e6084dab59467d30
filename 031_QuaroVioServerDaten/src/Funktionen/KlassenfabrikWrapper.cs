/*
 * Compiles the custom-mask assembly and runs the CSV export over all table factories.
 * kompiliereEigeneMasken delegates to EigeneMaskenDatenbank and keeps the result in
 * _assemblyEigeneMasken. The export finds its factories by reflection over the classes of one
 * fixed namespace in the assemblies loaded into the current AppDomain. It opens a database context
 * per factory and writes one CSV file per table that factory returns. Deriving from
 * MarshalByRefObject lets callers in another AppDomain use an instance through a proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CsvHelper;
using CsvHelper.Configuration;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Server.Allgemein.Basisklassen;
using QuaroVio.Server.Allgemein.Hilfsobjekte;
using QuaroVio.Server.Daten.Basisklassen;
using QuaroVio.Server.Daten.Datenbank.Fabriken;
using QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik;
using QuaroVio.Server.Daten.Funktionen.EigeneMasken;


namespace QuaroVio.Server.Daten.Funktionen
{
    public class KlassenfabrikWrapper : MarshalByRefObject
    {
        /// <summary>
        /// Holds the assembly from the last kompiliereEigeneMasken call. Each call replaces it, and
        /// it is null after a failed compile.
        /// </summary>
        private Assembly _assemblyEigeneMasken;


        public bool kompiliereEigeneMasken(QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur signatur, Datenbankzugriff zugriffDatenbank)
        {
            var klassenfabrik = new EigeneMaskenDatenbank();
            _assemblyEigeneMasken = klassenfabrik.ErstelleAssemblyEigeneMasken(signatur, zugriffDatenbank);
            return _assemblyEigeneMasken != null;
        }


        /// <summary>
        /// Namespace must match exactly, so classes in nested namespaces are not returned. Only
        /// assemblies already loaded into the current AppDomain are searched.
        /// </summary>
        private List<Type> ladeKlassen(string namensraum)
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                            .SelectMany(t => t.GetTypes())
                            .Where(t => t.IsClass && t.Namespace == namensraum).ToList();
        }


        public void ExportiereCsvDateienUeberTabellenfabriken(bool istSweetZentrum, string verzeichnis, Datenbankzugriff zugriffDatenbank, bool exportAnonym)
        {
            var listeTabellenFabriken = LadeTabellenFabriken();
            foreach (var tabellenFabrik in listeTabellenFabriken)
            {
                // CreateDirectory also creates missing parent folders and does nothing if the
                // folder exists. For an empty subfolder name no folder is made, and Path.Combine
                // below puts the files straight into verzeichnis.
                if (!string.IsNullOrWhiteSpace(tabellenFabrik.unterverzeichnisExport)) System.IO.Directory.CreateDirectory(System.IO.Path.Combine(verzeichnis, tabellenFabrik.unterverzeichnisExport));
                var parameterDatenbankVerbindung = zugriffDatenbank.ErstelleParameterVerbindungDatenbank();
                // The context is created outside the try, so a failure here ends the whole export
                // rather than just this factory.
                using (var dbContext = tabellenFabrik.ErstelleKontextDatenbank(parameterDatenbankVerbindung))
                {
                    try
                    {
                        var listeDatenbankTabellen = tabellenFabrik.LadeDatenbankTabellen(dbContext);
                        // Continuing leaves the using block, so the context is still disposed
                        // before the next factory.
                        if (listeDatenbankTabellen == null) continue;
                        foreach (var tabelle in listeDatenbankTabellen)
                        {
                            // Invariant culture makes number and date formatting independent of
                            // the server locale. IgnoreReferences stops CsvHelper from
                            // auto-mapping reference-type members, and ShouldQuote quotes every
                            // string field and no other field.
                            var konfigurationCsv = new CsvConfiguration(System.Globalization.CultureInfo.InvariantCulture)
                            {
                                NewLine = Environment.NewLine,
                                IgnoreReferences = true,
                                ShouldQuote = args => args.FieldType == typeof(string)
                            };

                            // Example: verzeichnis "export", subfolder "sys" and table name "tab"
                            // give export/sys/tab.csv, and an existing file is overwritten.
                            // Passing false for leaveOpen lets disposing the CsvWriter close the
                            // stream as well.
                            using (var streamWriter = new StreamWriter(System.IO.Path.Combine(verzeichnis, tabellenFabrik.unterverzeichnisExport, tabelle.HoleNameTabelle()) + ".csv"))
                            using (var csv = new CsvWriter(streamWriter, konfigurationCsv, false))
                                tabelle.SchreibeCsvDatei(streamWriter, csv, exportAnonym, istSweetZentrum);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception stops the remaining tables of this factory only. It is
                        // reported, and the outer loop continues with the next factory.
                        Fehlermeldungen.meldungNormal(ex);
                    }
                }
            }
        }


        /// <summary>
        /// Every class in that namespace needs a public parameterless constructor and must
        /// implement ITabellenfabrik; otherwise CreateInstance or the cast throws and no export
        /// runs. Factory order follows assembly and type enumeration order.
        /// </summary>
        private List<ITabellenfabrik> LadeTabellenFabriken()
        {
            var ergebnis = new List<ITabellenfabrik>();
            foreach (var typKlasse in ladeKlassen("QuaroVio.Server.Daten.Datenbank.Fabriken.TabellenFabrik"))
            {
                ergebnis.Add((ITabellenfabrik)Activator.CreateInstance(typKlasse));
            }

            return ergebnis;
        }
    }
}
