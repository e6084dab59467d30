/*
 * Reads a password-protected ZIP backup at a fixed path, either copying one entry into memory or
 * unpacking the whole archive to a folder. Before reading, each operation tests two stored
 * candidate passwords by opening the archive's first entry. It uses the first candidate that does
 * not raise a ZipException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuaroVio.Konstanten;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaroVio.Allgemein.Funktionen.Sicherung
{
    public class Datensicherung
    {
        private readonly string _pfadDatensicherung;

        public Datensicherung(string pfadSicherung)
        {
            _pfadDatensicherung = pfadSicherung;
        }

        /// <summary>
        /// A missing entry yields an empty stream; after CopyTo the stream's Position is at the
        /// end, so callers must reset it before reading.
        /// </summary>
        public MemoryStream erstelleMemoryStreamDatei(string dateiname)
        {
            MemoryStream memStream = new MemoryStream();
            using ZipFile file = new ZipFile(_pfadDatensicherung);
            ZipEntry entry = file.GetEntry(dateiname);

            if (entry is not null)
            {
                // The password is looked up only once the entry is known to exist.
                file.Password = ermittlePasswort(file);
                file.GetInputStream(entry).CopyTo(memStream);
            }
            return memStream;
        }

        public void entpackeSicherung(string pfadEntpacken)
        {
            using ZipFile zip = new ZipFile(_pfadDatensicherung);
            // The ZipFile is opened here only to test the passwords; FastZip opens the archive
            // again by its path.
            FastZip fastZip = new FastZip {Password = ermittlePasswort(zip)};
            fastZip.ExtractZip(_pfadDatensicherung, pfadEntpacken, string.Empty);
        }

        /// <summary>
        /// Returns the first candidate that opens the first entry, or an empty string if neither
        /// does.
        /// </summary>
        private string ermittlePasswort(ZipFile zipDatei)
        {
            string passwortEntschluesselt = string.Empty;

            List<string> listePasswoerter = new()
            {
                System.Text.Encoding.UTF8.GetString(Sonstige.KODIERUNGZIPALT),
                System.Text.Encoding.UTF8.GetString(Sonstige.KODIERUNGZIPNEU)
            };

            foreach (string passwortTest in listePasswoerter)
            {
                if (funktioniertPasswort(zipDatei, passwortTest))
                {
                    return passwortTest;
                }
            }

            return passwortEntschluesselt;
        }

        private bool funktioniertPasswort(ZipFile zipDatei, string passwort)
        {
            const long ersterEintrag = 0;
            bool zipDateiOk = true;

            using MemoryStream stream = new MemoryStream();

            try
            {
                // Opening entry 0 makes SharpZipLib check the password, and a wrong one throws
                // ZipException; the last candidate tried stays set on zipDatei.
                zipDatei.Password = passwort;
                zipDatei.GetInputStream(ersterEintrag);
            }
            catch (ZipException)
            {
                zipDateiOk = false;
            }

            return zipDateiOk;
        }
    }
}
