/*
 * Exports one patient's DMP data for the external DDoc program. The constructor reads the DDoc
 * executable path from the stored settings and appends two checks to the base list: the path is
 * filled in, and a file exists there. Once all checks pass, the text returned by the database
 * procedure is written as dmp.bdt in the executable's folder. The executable is then started with
 * impbdt and that file path. A missing examination date is replaced by 1 January 1990 before it
 * reaches the base class.
 */
#region Using

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using QuaroVio.Allgemein.Erweiterungen;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using static QuaroVio.Allgemein.Funktionen.Zeichenketten.ZeichenkettenErsetzung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Proxy.Funktionen;

#endregion

namespace QuaroVio.Mediator.DmpExport
{
    /// <summary>
    /// Klasse zum Durchfuehren des DDOC-Exports
    /// </summary>
    public class DDocExport : DmpExportBasis
    {
        #region Attribute

        /// <summary>
        /// Full path of the DDoc executable as read from the settings, without environment variable
        /// expansion. Its folder holds the export file and is the working directory of the started
        /// process.
        /// </summary>
        private readonly string _pfadDDoc = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Encoding.Default is the system's default code page, so the BDT file is not written as
        /// UTF-8.
        /// </summary>
        public override Encoding kodierungDatei => Encoding.Default;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// The date is converted before the base constructor runs, because the base class stores a
        /// non-nullable DateTime.
        /// </summary>
        public DDocExport(Stamm patient, DateTime? datum) : base(patient, erstelleDatumFuerExport(datum))
        {
            // Loaded before the checks are added, because the message of the second check embeds
            // this path.
            _pfadDDoc = Diction.ladeDaten(false).pfadDDoc;
            
            // These checks come after the base check on the examination date, so failures are
            // reported in this order: date, empty path, missing executable.
            listePruefungen.Add((pruefePfadDDocVorhanden,
                                    ladeZeichenKetten(
                                                        "wbDDocPfadNichtAngegebenInfo"
                                                     ),
                                    ladeZeichenKetten(
                                                        "wbDDocPfadNichtAngegeben"
                                                     )
                                )
                              );

            // The long message has the path inserted so the user sees where the executable was
            // expected. A blank path never reaches this check, because the previous one already
            // stops the export.
            listePruefungen.Add((pruefeDDocVorhanden,
                                    ersetzeZeichenketteBenachrichtigung(
                                                          "wbDDocExeNichtGefundenInfo",
                                                          _pfadDDoc
                                                       ),
                                    ladeZeichenKetten(
                                                        "wbDDocExeNichtGefunden"
                                                     )
                                )
                              );
        }

        private static DateTime erstelleDatumFuerExport(DateTime? datum)
        {
            // Example: null becomes 1990-01-01, which differs from DateTime.MinValue, so
            // pruefeUntersuchungsdatumAngegeben in the base class passes for it.
            return datum ?? new DateTime(1990, 1, 1);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Ruft die Prozedur auf, die mit den gesammelten Daten den Export aufbaut.
        /// </summary>
        /// <param name="patNum">Die Patientennummer</param>
        /// <param name="datum">Das Untersuchungsdatum der letzten Untersuchung</param>
        private string ddocExport(int patNum, DateTime datum)
        {
            // Calls the database procedure dmpexport with the variant ddoc, the patient number and
            // the date. The untyped result is cast to string and becomes the file content.
            return (string)AufrufProzedur.rufeProzedurAuf("dmpexport",
                                                        "dmpexport",
                                                        "ddoc", patNum, datum);
        }

        private bool pruefePfadDDocVorhanden()
        {
            return !string.IsNullOrWhiteSpace(_pfadDDoc);
        }

        private bool pruefeDDocVorhanden()
        {
            return File.Exists(_pfadDDoc);
        }

        protected override string erstelleExportdatei()
        {
            // Hier wird der eigentliche Export im BDT-Format erstellt.
            return ddocExport(stamm.patnummer, untersuchungsdatum);
        }

        protected override string erstelleDateinameExportdatei()
        {
            // Example: C:\DDoc\ddoc.exe gives C:\DDoc\dmp.bdt. The base class overwrites an
            // existing file of that name.
            return Path.Combine(Path.GetDirectoryName(_pfadDDoc), "dmp.bdt");
        }

        protected override void rufeExternesProgrammAuf(string pfadExportdatei)
        {
            // The base method is empty, so all the work happens in the lines below.
            base.rufeExternesProgrammAuf(pfadExportdatei);

            // The program path is quoted so that spaces in it work. The export file path is passed
            // quoted after "impbdt", so a space in that path does not split the argument.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
                                                {
                                                    FileName = ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(_pfadDDoc),
                                                    Arguments = "impbdt " + ErweiterungZeichenkette.fuegeAnfuehrungszeichenAn(pfadExportdatei),
                                                    UseShellExecute = true,
                                                    WorkingDirectory = Path.GetDirectoryName(_pfadDDoc)
                                                };

            Process process = new Process {StartInfo = processStartInfo};
            // Start returns once the process is launched. The export neither waits for DDoc to
            // finish nor reads its exit code.
            process.Start();
        }
        #endregion
    }
}
