namespace QuaroVio.Datenbank.Verwaltung.Datenbankfunktionen
{
    using System;
    using System.IO;
    using System.Text;
    using QuaroVio.Allgemein.BasisKlassen.Strukturen;
    using QuaroVio.Allgemein.Funktionen;
    using QuaroVio.Konstanten;
    using QuaroVio.Server.Daten.Basisklassen.Export;
    using QuaroVio.Server.Daten.Export;
    using ICSharpCode.SharpZipLib.Core;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Die Klasse <c>ExportBenchmarking</c> stellt die Funktionen für den Export aller Datenbanktabellen für das Benchmarking.
    /// </summary>
    public class ExportBenchmarking
    {
        private Signatur _signatur;
        private string _pfadExportBenchmarking;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ExportBenchmarking"/> Klasse mit einer angegebenen Signatur.
        /// </summary>
        /// <param name="signatur">Die gewünschte Signatur für den Export.</param>
        public ExportBenchmarking(Signatur signatur)
        {
            _signatur = signatur;
            // The export folder is wiped and recreated on construction, so files from an earlier
            // export never end up in the archive.
            _pfadExportBenchmarking = ErstellePfadNameExport(_signatur);
            LegeExportPfadAn();
        }

        /// <summary>
        /// Erstellt den Export und gibt ihn als gepackten Datenstrom zurück.
        /// </summary>
        /// <param name="istSweetZentrum">Gibt an, ob es sich bei dem ausgelesenen Zentrum um ein Sweet-Zentrum handelt.</param>
        /// <returns>Den Datenstrom mit dem gepackten Export.</returns>
        public MemoryStream ErstelleExportFuerBenchmarkingUndGebePfadZurueck(bool istSweetZentrum)
        {
            // The CSV export writes into the folder that is zipped next; both must finish in this
            // order.
            DatenbankExportBasis exportier = new DatenbankExportCsv(_signatur, _pfadExportBenchmarking, true);
            exportier.ExportiereDaten(istSweetZentrum);

            MemoryStream memStream = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(memStream))
            {
                zip.SetLevel(5);
                // IsStreamOwner is false so disposing the zip stream finalizes the archive but
                // leaves the memory stream open for the caller.
                zip.IsStreamOwner = false;
                zip.Password = Encoding.UTF8.GetString(Sonstige.KODIERUNGEXPORTBENCHMARKING);
                // The offset skips the base folder and its separator, e.g. base "C:\x" (length 4)
                // gives offset 5 and "C:\x\a.csv" becomes entry "a.csv".
                int offset = _pfadExportBenchmarking.Length + (_pfadExportBenchmarking.EndsWith("\\") ? 0 : 1);
                this.PackeVerzeichnis(_pfadExportBenchmarking, zip, offset);
            }

            // The stream position is left at the end of the written data; callers reading it must
            // rewind first.
            return memStream;
        }

        /// <summary>
        /// Packt rekursiv alle Verzeichnisse und Dateien in eine Zip-Datei.
        /// </summary>
        /// <param name="verzeichnis">Das Verzeichnis welches gepackt werden soll.</param>
        /// <param name="zip">Das Zip-Paket, in welches das Verzeichnis einzupacken ist.</param>
        /// <param name="offset">Die Länge des Pfadnamens des zugrunde liegenden Verzeichnisses, so dass der Pfadname der enthaltenen Dateien ohne das zugrunde liegende Verzeichnis gebildet werden kann.</param>
        private void PackeVerzeichnis(string verzeichnis, ZipOutputStream zip, int offset)
        {
            string[] dateien = Directory.GetFiles(verzeichnis);
            foreach (string dateiname in dateien)
            {
                FileInfo datei = new FileInfo(dateiname);
                // Entry names keep subfolder paths relative to the export base; CleanName turns
                // backslashes into zip-style slashes.
                ZipEntry eintrag = new ZipEntry(ZipEntry.CleanName(dateiname.Substring(offset)))
                {
                    DateTime = datei.LastWriteTime,
                    Size = datei.Length,
                    AESKeySize = 256,
                };

                zip.PutNextEntry(eintrag);
                var buffer = new byte[4096];
                using (FileStream fs = File.OpenRead(dateiname))
                {
                    StreamUtils.Copy(fs, zip, buffer);
                }

                zip.CloseEntry();
            }

            string[] verzeichnisse = Directory.GetDirectories(verzeichnis);
            foreach (string unterverzeichnis in verzeichnisse)
            {
                // Subfolders are packed after the files of the current folder, with the same
                // offset so their names stay relative to the base.
                PackeVerzeichnis(unterverzeichnis, zip, offset);
            }
        }

        /// <summary>
        /// Legt den Export des Benchmarking Pfad an.
        /// </summary>
        private void LegeExportPfadAn()
        {
            if (Directory.Exists(_pfadExportBenchmarking))
            {
                // Recursive delete removes all earlier content; it throws if a file in the folder
                // is still open.
                Directory.Delete(_pfadExportBenchmarking, true);
            }

            Directory.CreateDirectory(_pfadExportBenchmarking);
        }

        private string ErstellePfadNameExport(Signatur signatur)
        {
            var pfadAnwenderdatenordner = Konfiguration.ladeEinstellung("DirectoryPath");
            // One export folder per signature, so exports of different centres do not overwrite
            // each other.
            return Path.Combine(pfadAnwenderdatenordner, "Datenbank\\Temp\\exportbenchmarking", signatur.HoleOrdnerSignatur());
        }
    }
}
