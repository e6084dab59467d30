/*
 * Runs three server jobs against a fresh Testserver data folder that starteServer prepares with
 * extra folders and three helper executables from the test output directory. The login test opens
 * two duplex channels on the login service and reads the session list before and after one logout.
 * The restore test runs ServerjobsLauf inside the server configuration: it makes a backup,
 * overwrites a table, restores the backup and reads the table back. The CGM test registers KLINIK1
 * from DICTION, sends a zipped sensor CSV to speichereCGMDaten, and saves and reloads the
 * measurements it gets back from sensor.xml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.ServiceModel;
using System.Text;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Datum;
using QuaroVio.Allgemein.Funktionen.Sicherung;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;
using QuaroVio.Daten.Datenzugriff;
using QuaroVio.DatenDienst;
using QuaroVio.Proxy;
using Xunit;

namespace QuaroVio.Tests
{
    /// <summary>
    /// Serverjobs unter Mono auf einem frischen Datenordner: Anmeldung mit Sitzungsliste, Rückspielen einer
    /// Sicherung, CGM-Import einer Sensordatei über speichereCGMDaten.
    /// </summary>
    public class ServerjobsTests
    {
        /// <summary>
        /// Shared clinic signature; its text "KLINIK1" matches the signature inside DICTION and the
        /// folder names the tests create under Datenbank/Daten.
        /// </summary>
        private static readonly Signatur Klinik = new Signatur("KLINIK1");

        /// <summary>
        /// Einrichtungstabelle (system\diction) der Klinik, wie Diction sie schreibt
        /// </summary>
        private const string DICTION = "<VFPData><vfpdiction><klinik>Klinik 1</klinik><signatur><_signatur xmlns=\"http://schemas.datacontract.org/2004/07/QuaroVio.Allgemein.BasisKlassen.Strukturen\">KLINIK1</_signatur></signatur></vfpdiction></VFPData>";

        /// <summary>
        /// der Testserver auf einem Datenordner wie in der README (Daten, Temp, data_old, Programme)
        /// </summary>
        private static Testserver starteServer()
        {
            Testserver server = new Testserver();
            // Adds these folders to the new data folder; each later File.Copy target lies in one
            // of them or directly in Datenbank.
            foreach (string ordner in new[] { "Datenbank/data_old", "AufrufPython", "Ressourcen/Python/cgms-script" })
            {
                Directory.CreateDirectory(Path.Combine(server.ordnerDaten, ordner));
            }
            // The executables are taken from the test output directory, so File.Copy throws if a
            // build did not place them there.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "AufrufPython.exe"), Path.Combine(server.ordnerDaten, "AufrufPython", "AufrufPython.exe"));
            File.Copy(Path.Combine(bin, "cgms-script.exe"), Path.Combine(server.ordnerDaten, "Ressourcen", "Python", "cgms-script", "cgms-script.exe"));
            File.Copy(Path.Combine(bin, "dpvaktualisierung.exe"), Path.Combine(server.ordnerDaten, "Datenbank", "dpvaktualisierung.exe"));
            return server;
        }

        /// <summary>
        /// Zwei Clients melden sich beim Anmeldeserver an (wie Hauptfenster.anmeldungServer mit einem DPVBenutzer);
        /// die Sitzungsliste nennt beide, nach der Abmeldung des zweiten nur noch den ersten.
        /// </summary>
        [Fact]
        public void AnmeldungStehtInDerSitzungsliste()
        {
            // The using block disposes the server once the assertions and the factory cleanup have
            // run.
            using (Testserver server = starteServer())
            {
                // Both channels come from this one factory and share its InstanceContext, so one
                // Rueckruf object receives the callbacks for both clients; each call may take up
                // to 30 seconds.
                var fabrik = new DuplexChannelFactory<QuaroVioAnmeldeServer>(new InstanceContext(new Rueckruf()),
                                                                            new NetTcpBinding(SecurityMode.None) { SendTimeout = TimeSpan.FromSeconds(30) },
                                                                            new EndpointAddress(server.adresseDienst("QuaroVioAnmeldeServer")));
                // The finally block ensures the factory is aborted even when an assertion or a
                // call fails.
                try
                {
                    // Two channels give the server two separate client sessions, as two
                    // workstations would.
                    QuaroVioAnmeldeServer clientA = fabrik.CreateChannel(), clientB = fabrik.CreateChannel();
                    // benutzerB is kept in a variable because the same object is later passed to
                    // clientAbmelden.
                    var benutzerB = new DPVBenutzer(new Signatur("KLINIK2"), "schwester.b", "station2", "PC-STATION2", Guid.NewGuid());
                    clientA.clientAnmelden(new DPVBenutzer(Klinik, "arzt.a", "arzt", "PC-AMBULANZ", Guid.NewGuid()));
                    clientB.clientAnmelden(benutzerB);

                    // ToList takes the list before the logout, so liste still holds both users.
                    List<DPVBenutzer> liste = clientA.erstelleListeAngemeldeterBenutzer().ToList();
                    clientB.clientAbmelden(benutzerB);
                    List<DPVBenutzer> danach = clientA.erstelleListeAngemeldeterBenutzer().ToList();

                    // Sorting makes the check independent of the order the server returns; each
                    // entry is built as signature/user name.
                    Assert.Equal(new[] { "KLINIK1/arzt.a", "KLINIK2/schwester.b" }, liste.Select(x => x.signatur + "/" + x.dpvBenutzerName).OrderBy(x => x));
                    Assert.Equal("PC-STATION2", liste.Single(x => x.dpvBenutzerName == "schwester.b").namePC);
                    // Assert.Single fails if zero or more than one user remains after the logout.
                    Assert.Equal("arzt.a", Assert.Single(danach).dpvBenutzerName);
                }
                finally
                {
                    // Abort closes the factory and the channels it created at once, so cleanup
                    // does not throw on a faulted channel.
                    fabrik.Abort();
                }
            }
        }

        /// <summary>
        /// Eine Sicherung der Klinik (DatensicherungTransferDienst.erstelleSicherung) wird nach einer Änderung
        /// zurückgespielt (sicherungZurueckspielenErmittleSignatur, sicherungZurueckspielen): die Tabellen der Klinik
        /// stehen wieder im Ordner Daten, wie gesichert.
        /// </summary>
        [Fact]
        public void RueckspielenStelltDieTabellenDerKlinikWiederHer()
        {
            using (Testserver server = starteServer())
            {
                // The calls on lauf run through the object that erstelle returns, not in the
                // test's own code path.
                ServerjobsLauf lauf = server.erstelle<ServerjobsLauf>();
                string ordnerKlinik = Path.Combine(server.ordnerDaten, "Datenbank", "Daten", "KLINIK1");
                Directory.CreateDirectory(Path.Combine(ordnerKlinik, "system"));
                // The clinic needs system/diction.dbf because the restore reads the signature from
                // that table in the backup.
                File.WriteAllText(Path.Combine(ordnerKlinik, "system", "diction.dbf"), DICTION);
                // One patient row with pat_nr 2 and ort Berlin; this is the state the backup will
                // hold.
                File.WriteAllText(Path.Combine(ordnerKlinik, "diabetik.dbf"), "<VFPData><stamm><name>Beispiel</name><ort>Berlin</ort><pat_nr>2</pat_nr></stamm></VFPData>");

                // The changed row sets ort to "Geändert"; it is written only after the backup was
                // made.
                string signatur = lauf.spieleSicherungZurueck(Klinik.ToString(), Path.Combine(ordnerKlinik, "diabetik.dbf"),
                                                              "<VFPData><stamm><name>Beispiel</name><ort>Geändert</ort><pat_nr>2</pat_nr></stamm></VFPData>");

                Assert.Equal("KLINIK1", signatur);
                // Reading Berlin, not Geändert, shows that the table came from the backup.
                Assert.Equal("Berlin", lauf.ladeOrtPatient(Klinik.ToString(), 2));
            }
        }

        /// <summary>
        /// Wie VmVerlauf.aufrufImportCGM: die Sensordatei geht als Zip-Eintrag &lt;Signatur&gt;_&lt;Patient&gt;_&lt;Zeitpunkt&gt;.csv an
        /// speichereCGMDaten der neu angemeldeten Klinik; die Messwerte aus sensor.xml der Antwort (CGMEinzelmessung.ladeDaten)
        /// werden mit CGMEinzelmessung.speichereDatensatz gespeichert und mit ladeDatensatz wieder geladen.
        /// </summary>
        [Fact]
        public void SensordateiUeberSpeichereCGMDatenEndetInGespeichertenMesswerten()
        {
            // Not in a using block because MONO_PATH must be restored in the finally block before
            // the server is disposed.
            Testserver server = starteServer();
            // AufrufPython, das der Server startet, findet seine Bibliotheken im Testordner (wie der Importdienst in ImportDienstTests)
            string monoPfad = Environment.GetEnvironmentVariable("MONO_PATH");
            Environment.SetEnvironmentVariable("MONO_PATH", AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                // wie App.waehleSignatur und der Importdienst: zuerst die leere Signatur, dann die Klinik anmelden
                server.verbinde(Signatur.LeererWert);
                // funktionenClient is the static client that verbinde set up; every later call in
                // this test goes through it.
                QuaroVioServerDiensteClient client = ServerStatisch.funktionenClient;
                // Registers the clinic from the DICTION table with the de-DE culture.
                client.signaturAnmelden(new MemoryStream(Encoding.UTF8.GetBytes(
                    DICTION)), "de-DE");
                // Later calls then work in the folder of KLINIK1.
                client.setzePfadSignatur(Klinik);

                // Patient 2 and the visit date 10.03.2026 are used both to save the measurements
                // and to load them back.
                const int patient = 2;
                DateTime besuch = new DateTime(2026, 3, 10);
                // Three rows: two history readings (record type 0, value in the history column) at
                // 08:00 and 08:15, and one scan (type 1, history empty, value 131 in the scan
                // column) at 08:20.
                string sensordatei = "Gerät;Seriennummer;Gerätezeitstempel;Aufzeichnungstyp;Glukosewert-Verlauf mg/dL;Glukose-Scan mg/dL\r\n"
                                     + "Lesegerät;X1;10-03-2026 08:00;0;118;\r\nLesegerät;X1;10-03-2026 08:15;0;123;\r\nLesegerät;X1;10-03-2026 08:20;1;;131\r\n";
                var paket = new MemoryStream();
                // leaveOpen is true so paket stays usable after the archive is disposed, which
                // writes the zip directory.
                using (var archiv = new ZipArchive(paket, ZipArchiveMode.Create, true))
                using (Stream eintrag = archiv.CreateEntry(string.Join("_", Klinik.ToString(), patient.ToString(), DatumsFunktionen.ZeitpunktSpeicherung(true, "_")) + ".csv").Open())
                {
                    // The CSV is encoded as code page 1252, so characters such as the ä in the
                    // header are single bytes.
                    byte[] inhalt = Encoding.GetEncoding(1252).GetBytes(sensordatei);
                    eintrag.Write(inhalt, 0, inhalt.Length);
                }

                var sensorXml = new MemoryStream();
                // The response stream is disposed when the using block ends, after sensor.xml has
                // been copied out.
                using (MemoryStream antwort = client.speichereCGMDaten(paket, Klinik))
                {
                    // Rewinds the response before it is opened as a zip archive.
                    antwort.Seek(0, SeekOrigin.Begin);
                    using (var archiv = new ZipArchive(antwort))
                    using (Stream sensor = archiv.Entries.Single(x => x.FullName == "sensor.xml").Open())
                    {
                        sensor.CopyTo(sensorXml);
                    }
                }
                // The measurements are parsed from the sensor XML for patient 2 and the visit,
                // then attached to a new record.
                var messung = new CGMEinzelmessung(patient, besuch) { listeMesswerte = CGMEinzelmessung.ladeDaten(sensorXml, Klinik, patient, besuch) };
                CGMEinzelmessung.speichereDatensatz(messung);
                // Loads the record back by patient and visit date, so the assertions check stored
                // data and not the in-memory list.
                CGMEinzelmessung geladen = CGMEinzelmessung.ladeDatensatz(patient, besuch);

                // Each value is wert when above zero, otherwise scan: the 08:20 scan row has no
                // history value, so it shows 131.
                Assert.Equal(new[] { "08:00=118", "08:15=123", "08:20=131" },
                             geladen.listeMesswerte.OrderBy(x => x.zeitpunkt).Select(x => x.zeitpunkt.ToString("HH:mm") + "=" + (x.wert > 0 ? x.wert : x.scan)));
                Assert.All(geladen.listeMesswerte, x => Assert.Equal(new DateTime(2026, 3, 10), x.zeitpunkt.Date));
            }
            finally
            {
                // Restores the earlier value; if MONO_PATH was not set before, null removes the
                // variable again.
                Environment.SetEnvironmentVariable("MONO_PATH", monoPfad);
                server.Dispose();
            }
        }
    }

    /// <summary>
    /// Läuft im Anwendungsbereich mit der Serverkonfiguration
    /// </summary>
    public class ServerjobsLauf : MarshalByRefObject
    {
        /// <summary>
        /// sichert die Klinik, überschreibt eine ihrer Tabellen und spielt die Sicherung zurück, wie VmDatensicherung
        /// und DatensicherungVerarbeitung; liefert die Signatur, die der Server in der Sicherung findet
        /// </summary>
        public string spieleSicherungZurueck(string signaturKlinik, string tabelle, string inhaltGeaendert)
        {
            Signatur signatur = new Signatur(signaturKlinik);
            // erstelleSicherung returns the path of the backup file it created.
            string paket = new DatensicherungTransferDienst().erstelleSicherung(signatur, false);
            // The bytes are read before loescheSicherung deletes the file, so the backup survives
            // in memory.
            byte[] sicherung = File.ReadAllBytes(paket);
            new DatensicherungTransferDienst().loescheSicherung(paket);
            // Overwriting the table only now leaves the backup with the original row.
            File.WriteAllText(tabelle, inhaltGeaendert);

            // The temporary copy keeps the package's file name so Datensicherung can open it as a
            // file.
            string datei = Path.Combine(Path.GetTempPath(), Path.GetFileName(paket));
            File.WriteAllBytes(datei, sicherung);
            // Extracts system/diction.dbf from the backup and lets the server read the signature
            // stored in it.
            Signatur signaturSicherung = new QuaroVio.DatenDienst.Server().sicherungZurueckspielenErmittleSignatur(new Datensicherung(datei).erstelleMemoryStreamDatei("system/diction.dbf"));
            File.Delete(datei);
            // Restores from the in-memory bytes with the signature found in the backup as source
            // and the clinic as target.
            new DatensicherungTransferDienst().sicherungZurueckspielen(new MemoryStream(sicherung), Path.GetFileName(paket), signaturSicherung, signatur, "de-DE");
            return signaturSicherung.ToString();
        }

        /// <summary>
        /// der Wohnort des Patienten, wie der Client die Stammdaten über ladeDaten des Servers lädt
        /// </summary>
        public string ladeOrtPatient(string signaturKlinik, int patient)
        {
            // The data service class is created directly here instead of being reached through a
            // WCF channel.
            QuaroVio.DatenDienst.Server server = new QuaroVio.DatenDienst.Server();
            server.setzePfadSignatur(new Signatur(signaturKlinik));
            // A request for the stamm data contract from table diabetik, limited to the given
            // patient.
            DatenbehaelterDBF<StammListe, Stamm> behaelter = new DatenbehaelterDBF<StammListe, Stamm> { vfpFunktion = "datenzugriff", xmlDatenVertrag = "stamm", tabelle = "diabetik", patient = patient };
            // The request text and an empty data part are compressed for ladeDaten; its compressed
            // reply is decompressed into xmlErgebnis.
            behaelter.xmlErgebnis = Komprimierung.dekomprimiereZeichenkette(server.ladeDaten(Komprimierung.komprimiereZeichenkette(behaelter.erstelleFoxProAufgabenText()),
                                                                                             Komprimierung.komprimiereZeichenkette(string.Empty)));
            // Single expects exactly one patient row; a missing or duplicated row makes the call
            // throw.
            return behaelter.ladeListeDirekt().Single().ort;
        }
    }
}
