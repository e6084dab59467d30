using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows;

using QuaroVio.Allgemein.Auflistungen;

using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy;

namespace QuaroVio.Client.Allgemein.Funktionen.Export {
    /// <summary>
    /// Exports doctor letter recipients: the server returns a zip, each entry is written as an XML
    /// file into the target folder, then turned into an Excel file.
    /// </summary>
    public class ExportArztbriefempfaenger {
        public ExportArztbriefempfaenger() { }

        ///<summary>
        ///Die Methode startet den Export der ArztbriefEmpfaenger Nach Excel. Da die Serverfunktion eine zip Datei zurückgibt muss diese entpackt werden. Nun können die Excel Dateien geschrieben werden. Da die Serverfunktion aber immer die gesamte OEA Datenstruktur versendet, werden nur die relevanten
        ///Klassen ins Excel überführt (mit übergeben)
        ///</summary>
        ///<param name="dateinamePfadGewaehlt">der gesamte Dateiname der vom User gewählt wurde</param>
        ///<returns>gibt zurück ob der Export ohne Fehler durchgeführt wurde</returns>
        public bool ExportiereArztbriefEmpfaengerNachExcel(string dateinamePfadGewaehlt) {
            bool erfolg = true;

            // Every XML file is written next to the chosen Excel file.
            var pfadDatenbank = Path.GetDirectoryName(dateinamePfadGewaehlt); //der Pfad in den exportiert werden soll

            //alle Klassen welche in der gesamten OEA Datenstruktur enthalten sind
            var klassen = AllgemeineFunktionen.ladeKlassen("QuaroVio.Daten.Datenstrukturen.Patientendaten"); 

            //die Exportdatei welche aus dem Server abgerufen werden soll
            ExportDatenbankBasis exportDatenbank = new ExportDatenbankPatientendaten();
            // The server file name is made of the configured base path, the signature folder of
            // the current application and the translated table name.
            exportDatenbank.nameDatei = Konfiguration.ladeEinstellung("DirectoryPath") + @"dpvcserver\datenbank\daten\" + ((Signatur) Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung]).HoleOrdnerSignatur() + @"\" + SprachDateien.ladeZeichenKetten("tblArztbriefempfaenger") + ".dbf";
            var datei = new ExportDatei(exportDatenbank);

            var memFile = ServerStatisch.funktionenClient.ladeDatenbankdatei("xls", AuflistungenExport.artExport.EXPORTDIREKT.ToString(), datei.exportDatenbank, AuflistungenExportEigeneAuswertungen.exportEigeneAuswertungenArt.ARZTBRIEFEMPFAENGERUEBERSICHT.ToString()); //die Excel Datei, verpackt in einer Zip Datei im Stream laden

            if (memFile != null) { //wenn eine gültige Datei zurückgegeben wird
                // ZipArchive reads the central directory from the stream, so the position must be
                // at the start.
                memFile.Seek(0, System.IO.SeekOrigin.Begin); //Wichtig für funktionierende ZIP! 

                using (var zip = new System.IO.Compression.ZipArchive(memFile)) { //jetzt nur noch die Zip Datei am Stream auspacken
                    var anzahlZipEintraege = zip.Entries.Count;
                    var n = 0;
                    foreach (var eintrag in zip.Entries) { //jetzt alle Einträge aus der gezipten Datei holen und der Reihe nach in Excel schreiben
                        n++;

                        //bei mehreren Einträgen erhält jede Excel Datei eine laufende Nummer
                        string dateinameExcel = dateinamePfadGewaehlt;
                        // With several entries each file gets a running number, e.g. liste.xlsx
                        // becomes liste_1.xlsx and liste_2.xlsx.
                        if (anzahlZipEintraege > 1) {
                            dateinameExcel = Path.Combine(pfadDatenbank, Path.GetFileNameWithoutExtension(dateinamePfadGewaehlt) + "_" + n + Path.GetExtension(dateinamePfadGewaehlt));
                        }

                        //zuerst soll die temporäre XML Datei zu Stream und Excel erstellt werden
                        string dateiNamePfadXML = Path.Combine(pfadDatenbank, eintrag.FullName); //der gesamte Dateiname, also Pfad + Dateiname
                        // An entry name containing ".." or an absolute path could resolve outside
                        // the export folder; such entries are skipped and the export counts as
                        // failed.
                        if (LiegtImOrdner(pfadDatenbank, dateiNamePfadXML) == false) { //Einträge außerhalb des Exportordners werden nicht geschrieben
                            erfolg = false;
                            continue;
                        }
                        ErstelleXmlDatei(eintrag, dateiNamePfadXML);

                        //die für die Excel Erstellung relevanten Klassen heraussuchen (und die nicht relevanten ignorieren)
                        var relevanteKlassen = klassen.Where(x => x.GetField("_bezeichnungTabelle") != null && (string)x.GetField("_bezeichnungTabelle").GetValue(null) == datei.exportDatenbank.nurDateiname.ToLower()).ToList(); //die zum Export passenden Klassen identifizieren

                        //jetzt die xml Daten in die Excel Datei schreiben
                        var excel = new ExcelExportArztbriefempfaenger(datei, dateiNamePfadXML, relevanteKlassen, dateinameExcel, dateinamePfadGewaehlt); //jetzt in die Excel Datei schreiben
                        excel.ExportiereDatenNachExcel();

                        // datei is shared across all entries, so an error from an earlier entry
                        // also marks later ones as failed.
                        if (string.IsNullOrEmpty(datei.fehler) == false) {
                            erfolg = false;
                        }
                    }
                }

                // When the server returns null nothing is written and true is still returned.
                memFile.Close();
            } 

            return erfolg;
        }

        /*****************************************************************************************
         * Hilfsmethoden
         *****************************************************************************************/
        private static bool LiegtImOrdner(string basisOrdner, string dateiNamePfad) {
            // An empty folder means the current directory; the trailing separator stops
            // "C:\export2" from matching the base "C:\export".
            var basis = Path.GetFullPath(string.IsNullOrEmpty(basisOrdner) ? "." : basisOrdner);
            if (basis.EndsWith(Path.DirectorySeparatorChar.ToString()) == false) {
                basis += Path.DirectorySeparatorChar;
            }

            var vollerPfad = Path.GetFullPath(dateiNamePfad);
            return vollerPfad.StartsWith(basis, StringComparison.OrdinalIgnoreCase);
        }

        private void ErstelleXmlDatei(ZipArchiveEntry eintrag, string dateiNameXML) {
            using (var dateiMemStream = new MemoryStream()) {
                using (var streamEintrag = eintrag.Open()) {
                    streamEintrag.CopyTo(dateiMemStream); //alles im richtigen Format in den Stream kopieren

                    // The copy leaves the position at the end; without rewinding nothing would be
                    // read.
                    dateiMemStream.Seek(0, SeekOrigin.Begin); //auf den Stream Anfang gehen

                    // FileMode.Create overwrites an existing XML file of the same name.
                    using (var dateiXML = new FileStream(dateiNameXML, FileMode.Create)) {
                        new Datenstrom().entferneSonderzeichenAusStrom(dateiMemStream, dateiXML);
                        
                        dateiXML.Flush();
                        dateiXML.Close();
                    }
                }
            }
        }
    }
}
