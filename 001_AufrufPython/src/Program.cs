/*
 * Reads nine positional command-line arguments, detects the character encoding of the input file
 * and runs a bundled executable with those values passed as flagged, quoted arguments plus the
 * detected encoding. The current directory is switched to the executable's folder for the run and
 * then restored, and any exception is written to trace output instead of propagating.
 */
using System;
using System.Diagnostics;
using System.IO;
using QuaroVio.Server.Allgemein.Funktionen.Kodierung;
using QuaroVio.Allgemein.Erweiterungen;

namespace AufrufPython
{
    class Program
    {
        private const string PFADPYTHON = "Ressourcen\\Python\\";

        static void Main(string[] args)
        {
            try
            {
                // Fewer than nine arguments raise IndexOutOfRangeException here, which the catch
                // below logs, so nothing is started.
                string eingabepfad = args[0];
                string pfadausgabe = args[1];
                string spaltenzeiten = args[2];   
                string zusatzspaltenzeiten   = args[3];
                string zusatzspalteninhalte     = args[4];
                string pfadprogramm      = args[5];
                string parameterR = args[6];
                string parameterG = args[7];
                string parameterS = args[8];

                string ausgangsordner = Directory.GetCurrentDirectory();

                // PFADPYTHON is relative, so it is resolved beneath pfadprogramm.
                string pfadpython = Path.Combine(pfadprogramm, PFADPYTHON, "cgms-script");
                string pfadexecutable = Path.Combine(pfadpython, "cgms-script.exe");

                // Only the first tuple element is used, and it is passed after -k without quotes.
                string zeichensatz = new KodierungsErkennung().erkenneKodierung(eingabepfad).Item1;

                // The restore below runs only when no exception occurs before it.
                Directory.SetCurrentDirectory(pfadpython);

                ProcessStartInfo startInfo = new ProcessStartInfo()
                {
                    FileName = pfadexecutable,
                    Arguments = " -o " + pfadausgabe.fuegeAnfuehrungszeichenAn() + " -e " + spaltenzeiten.fuegeAnfuehrungszeichenAn() + " -p " + zusatzspaltenzeiten.fuegeAnfuehrungszeichenAn() + " -i " + zusatzspalteninhalte.fuegeAnfuehrungszeichenAn() + " -d " + eingabepfad.fuegeAnfuehrungszeichenAn() + " -k " + zeichensatz + " -r " + parameterR.fuegeAnfuehrungszeichenAn() + " -g " + parameterG.fuegeAnfuehrungszeichenAn() + " -s " + parameterS.fuegeAnfuehrungszeichenAn(),
                    UseShellExecute = false,
                    WorkingDirectory = pfadpython,
                    CreateNoWindow = false
                };

                Process p = new Process
                {
                    StartInfo = startInfo
                };
                p.Start();
                // Blocks until the child ends, and its exit code is not read.
                p.WaitForExit();

                Directory.SetCurrentDirectory(ausgangsordner);
            }
            catch (Exception e)
            {
                Trace.WriteLine($"Fehler {e}");
            }
        }
    }
}
