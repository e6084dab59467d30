/*
 * Prepares, without starting it, a process launch of dpvaktualisierung.exe from a given working
 * directory. The update kind, message queue name and optional language are passed as
 * space-separated arguments, and the caller starts the process.
 */
#region

using System.Diagnostics;
using System.IO;
using QuaroVio.Allgemein.Erweiterungen;

#endregion

namespace QuaroVio.Allgemein.Funktionen.Prozesse
{
    public class ProzessErstellung
    {
        public static ProcessStartInfo erstelleProzessInformationenDPVAktualisierung(
            string artUpdate, string pfadArbeitsverzeichnis, string nachrichtenSchlange, string sprache = "")
        {
            var dpvaktualisierungExecutable =
                Path.Combine(pfadArbeitsverzeichnis, "dpvaktualisierung.exe");

            // The backslash is added only after the executable path has been combined, so it
            // affects only WorkingDirectory.
            pfadArbeitsverzeichnis += "\\";

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = dpvaktualisierungExecutable;
            // Arguments are joined without quoting, so a value containing spaces reaches the
            // program as several arguments; an empty language leaves a trailing space.
            startInfo.Arguments = artUpdate + " " + nachrichtenSchlange + " " + sprache;
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = pfadArbeitsverzeichnis;
            startInfo.CreateNoWindow = true;

            return startInfo;
        }
    }
}
