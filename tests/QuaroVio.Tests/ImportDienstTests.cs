using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Teile 001 (AufrufPython) und 033 (Importdienst): die Aufbereitung der Sensordaten, deren
    /// Ergebnis der Server in speichereCGMDaten weitergibt.
    /// </summary>
    public class ImportDienstTests
    {
        /// <summary>
        /// AufrufPython erhält die neun Argumente, wie Server.rufePythonAuf sie bildet, erkennt die
        /// Kodierung des Sensorexportes und lässt Ressourcen\Python\cgms-script\cgms-script.exe
        /// unter dem Programmordner (Argument 6) die Messwerte in die Sensordatei (Argument 3)
        /// schreiben: VFPData mit einem Datensatz vfpbasisuntersuchungsdaten je Messwert.
        /// </summary>
        [Fact]
        public void AufrufPythonSchreibtSensordatenAusCgmExport()
        {
            string ordnerTest = AppDomain.CurrentDomain.BaseDirectory;
            string ordnerProgramm = Path.Combine(Path.GetTempPath(), "qv_aufrufpython_" + Guid.NewGuid().ToString("N"));
            string ordnerSkript = Path.Combine(ordnerProgramm, "Ressourcen", "Python", "cgms-script");
            string ordnerTemp = Path.Combine(ordnerProgramm, "Datenbank", "Temp");
            Directory.CreateDirectory(ordnerSkript);
            Directory.CreateDirectory(ordnerTemp);
            File.Copy(Path.Combine(ordnerTest, "cgms-script.exe"), Path.Combine(ordnerSkript, "cgms-script.exe"));
            try
            {
                // Sensorexport in Windows-1252, wie ihn das Lesegerät schreibt (Umlaut im Gerätenamen)
                string sensordatei = Path.Combine(ordnerTemp, "KLINIK_4711_20260310_081500.txt");
                File.WriteAllText(sensordatei,
                                  "Glukosewerte,Erstellt am,14-03-2026 10:00\r\n" +
                                  "Gerät;Seriennummer;Gerätezeitstempel;Aufzeichnungstyp;Glukosewert-Verlauf mg/dL;Glukose-Scan mg/dL\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:15;0;123;\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:00;0;118;\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:20;1;;131\r\n" +
                                  "Lesegerät;X1;10-03-2026 08:30;6;;\r\n",
                                  Encoding.GetEncoding(1252));
                string sensor = Path.Combine(ordnerTemp, "sensor.xml");
                string basalrate = Path.Combine(ordnerTemp, "basalrate.xml");
                string insulin = Path.Combine(ordnerTemp, "insulin.xml");

                ProcessStartInfo start = new ProcessStartInfo
                {
                    FileName = Path.Combine(ordnerTest, "AufrufPython.exe"),
                    Arguments = string.Join(" ", new[] { sensordatei, "proto_cgms.txt", sensor, basalrate, insulin, ordnerProgramm }.Select(x => "\"" + x + "\""))
                                + " True True False",
                    UseShellExecute = false,
                    WorkingDirectory = ordnerTemp
                };
                // AufrufPython setzt den Pfad des Auswerteprogramms mit "\" zusammen
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process aufruf = Process.Start(start))
                {
                    Assert.True(aufruf.WaitForExit(60000));
                }

                Assert.True(File.Exists(sensor));
                XElement[] messwerte = XDocument.Load(sensor).Root.Elements("vfpbasisuntersuchungsdaten").ToArray();
                Assert.Equal(3, messwerte.Length);
                Assert.Equal(new[] { "118", "123", "0" }, messwerte.Select(x => (string)x.Element("wert")));
                Assert.Equal("131", (string)messwerte[2].Element("scan"));
                Assert.Equal(new DateTime(2026, 3, 10, 8, 0, 0), DateTime.Parse((string)messwerte[0].Element("zeitpunkt"), CultureInfo.InvariantCulture));
                Assert.Equal("Lesegerät", (string)messwerte[0].Element("geraet"));
            }
            finally
            {
                Directory.Delete(ordnerProgramm, true);
            }
        }
    }
}
