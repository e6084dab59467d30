/*
 * Cleans the DPVGrafik folder under the user's temp path by deleting files older than ten days
 * from it and from its direct subfolders. Folders themselves are kept, and deeper levels are not
 * scanned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace QuaroVio.Allgemein.Funktionen.AufraeumArbeiten
{
    public class TemporaereDaten
    {
        public static void loescheTemporaereDaten()
        {
            // GetTempPath ends with a directory separator, so plain concatenation yields a valid
            // path.
            string dateiPfadGrafiken = Path.GetTempPath() + @"DPVGrafik";
            List<string> listeVerzeichnisseLoeschen = new List<string> { dateiPfadGrafiken };
            if (Directory.Exists(dateiPfadGrafiken))
            {
                listeVerzeichnisseLoeschen.AddRange(Directory.GetDirectories(dateiPfadGrafiken));
            }

            loescheTemporaereDateien(listeVerzeichnisseLoeschen);
        }

        private static void loescheTemporaereDateien(List<string> listeVerzeichnisseLoeschen)
        {
            foreach (string verzeichnis in listeVerzeichnisseLoeschen)
            {
                if (Directory.Exists(verzeichnis))
                {
                    // Age is judged by creation time, so a file copied in recently counts as new.
                    // There is no catch here, so a file that cannot be deleted throws out of the
                    // loop and the remaining files stay.
                    new DirectoryInfo(verzeichnis).GetFiles("*.*")
                                                  .Where(datei => datei.CreationTime < DateTime.Now.AddDays(-10))
                                                  .ToList()
                                                  .ForEach(datei => datei.Delete());
                }
            }
        }
    }
}
