/*
 * Gathers error logs into one zip archive in a folder the user picks and returns the archive's
 * path, or an empty string when the folder dialog is cancelled. The server's log archive is
 * fetched and its entries copied one by one; if that fails, the user is told and the error logged,
 * but the client logs are still added. The client's error.log and errorupdate.log from the
 * configured directory are added when present, as is the file of the first trace listener, read
 * while it may still be written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows;
using System.Windows.Forms;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Proxy;
using Application = System.Windows.Application;

namespace QuaroVio.Mediator
{
    public class Fehlerprotokoll
    {
        public Fehlerprotokoll()
        {
        }

        public string ErstelleUndSpeichereFehlerprotokoll()
        {
            string path = String.Empty;
            string fileName = String.Empty;

            FolderBrowserDialog dialog = new() {ShowNewFolderButton = true };

            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = dialog.SelectedPath;
            }   
            else
            {
                return String.Empty;
            }

            // The name joins the DPV_ prefix, a localized word, the installation signature and a
            // timestamp.
            fileName = Path.Combine(path, "DPV_" + SprachDateien.ladeZeichenKetten("wbFehlerprotokoll") + "_" + ((Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]).ToString()
                + "_" + DatumsFunktionen.ZeitpunktSpeicherung(true) + ".zip");

            // Create mode opens the file with FileMode.CreateNew, so an existing file of the same
            // name throws IOException, which is not caught here.
            using (ZipArchive zipFile = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                try
                {
                    using MemoryStream fehlerFile = ServerStatisch.funktionenClient.holeFehlerprotokoll();
                    // Rewinds the server stream so the ZipArchive reads it from the start.
                    fehlerFile.Seek(0, SeekOrigin.Begin);

                    using ZipArchive serverZipArchive = new(fehlerFile);
                    foreach (ZipArchiveEntry entry in serverZipArchive.Entries)
                    {
                        using Stream entryStreamRead = entry.Open();
                        using Stream entryStreamWrite = zipFile.CreateEntry(entry.FullName).Open();
                        entryStreamRead.CopyTo(entryStreamWrite);
                    }
                }
                catch (Exception ex)
                {
                    MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerZugriffFehlerprotokollServer"));
                    Fehlermeldungen.meldungNormal(ex);
                }

                // The path is built by concatenation, so the DirectoryPath setting must end with a
                // separator.
                if (File.Exists(Konfiguration.ladeEinstellung("DirectoryPath") + "error.log"))
                {
                    zipFile.CreateEntryFromFile(Konfiguration.ladeEinstellung("DirectoryPath") + "error.log", "error_client.log");
                }

                TraceListener listener = System.Diagnostics.Trace.Listeners[0];

                if (listener != null)
                {
                    // Reads the listener's non-public initializeData field through reflection and
                    // treats its value as a file path.
                    string initString =
                        (string)listener.GetType().GetField("initializeData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).
                            GetValue(listener);

                    if (System.IO.File.Exists(initString))
                    {
                        FuegeDateiLesendZuArchivHinzu(zipFile, initString, "client_error.log");
                    }
                }

                if (File.Exists(Konfiguration.ladeEinstellung("DirectoryPath") + "errorupdate.log"))
                {
                    zipFile.CreateEntryFromFile(Konfiguration.ladeEinstellung("DirectoryPath") + "errorupdate.log", "errorupdate.log");
                }
            }

            return fileName;
        }

        /// <summary>
        /// Lädt die Logdatei in einem Stream und legt sie im Zip-Archiv unter ihrem Logfilenamen ab.
        /// So ist es möglich, die errors.log des Clients simultan zum Schreiben im Archiv abzulegen.
        /// </summary>
        /// <param name="zip">Zip-Archiv</param>
        /// <param name="dateiname">Logfilename</param>
        /// <param name="dateinameInZip">Logfilename im Archiv, kann sich vom Dateinamen unterscheiden</param>
        private void FuegeDateiLesendZuArchivHinzu(ZipArchive zip, string dateiname, string dateinameInZip)
        {
            var eintrag = zip.CreateEntry(dateinameInZip);
            // The entry carries the log's own last write time rather than the time of archiving.
            eintrag.LastWriteTime = System.IO.File.GetLastWriteTime(dateiname);

            using var logfileStream = new System.IO.FileStream(dateiname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var archiveWriter = eintrag.Open();
            logfileStream.CopyTo(archiveWriter);
        }
    }
}
