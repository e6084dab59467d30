/*
 * Runs an external program to completion and captures its exit code along with its standard output
 * and error text. The caller blocks until the program ends. Both streams are read asynchronously
 * into separate buffers through event handlers, and the collected text and exit code come back
 * together in one ProzessErgebnis.
 */
using QuaroVio.Allgemein.Erweiterungen;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace QuaroVio.Datenbankdienst
{
    public static class Hilfsfunktionen
    {
        public static ProzessErgebnis RufeProzessAuf(string dateiname, List<string> uebergabeparameter)
        {
            dateiname = ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(dateiname);
            StringBuilder ausgabeText = new StringBuilder();
            StringBuilder fehlerText = new StringBuilder();

            using (Process processEinstellungen = new Process())
            {
                processEinstellungen.StartInfo.RedirectStandardError = true;
                processEinstellungen.StartInfo.RedirectStandardOutput = true;
                processEinstellungen.StartInfo.UseShellExecute = false;
                processEinstellungen.EnableRaisingEvents = true;
                // Null or empty lines are dropped, so blank output lines are lost. Each kept line
                // gets a line break, and the result is "" when nothing was printed.
                processEinstellungen.OutputDataReceived += (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.Data) == false)
                    {
                        ausgabeText.AppendLine(e.Data);
                    }
                };
                processEinstellungen.ErrorDataReceived += (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.Data) == false)
                    {
                        fehlerText.AppendLine(e.Data);
                    }
                };

                processEinstellungen.StartInfo.FileName = dateiname;
                // Parameters are joined with single spaces and not quoted here, so an element
                // containing spaces becomes several arguments unless it already carries its own
                // quotes.
                processEinstellungen.StartInfo.Arguments = string.Join(" ", uebergabeparameter);
                processEinstellungen.StartInfo.CreateNoWindow = true;
                processEinstellungen.Start();
                processEinstellungen.BeginOutputReadLine();
                processEinstellungen.BeginErrorReadLine();
                // The buffers are read only after WaitForExit and both Cancel calls, so no handler
                // appends to them while ToString runs.
                processEinstellungen.WaitForExit();
                processEinstellungen.CancelOutputRead();
                processEinstellungen.CancelErrorRead();

                string ausgabe = ausgabeText.ToString();
                string fehlermeldung = fehlerText.ToString();

                // ExitCode is read inside the using block, while the Process object has not yet
                // been disposed.
                return new ProzessErgebnis
                {
                    RueckgabewertProzess = processEinstellungen.ExitCode,
                    Ausgabe = ausgabe,
                    Fehlermeldung = fehlermeldung
                };
            }
        }
    }
}
