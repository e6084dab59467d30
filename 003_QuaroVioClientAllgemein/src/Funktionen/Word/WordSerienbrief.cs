using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Systemeinstellungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using QuaroVio.Proxy.BriefkopfFunktionen;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using SystemTask = System.Threading.Tasks.Task;
using _Application = Microsoft.Office.Interop.Word._Application;
using _Document = Microsoft.Office.Interop.Word._Document;
using Path = QuaroVio.Allgemein.Funktionen.Pfad;

namespace QuaroVio.Client.Allgemein.Funktionen.Word
{
    /// <summary>
    /// Diese Klasse stellt die Funktionen für die Arbeit mit Word zur Verfügung
    /// </summary>
    public class WordSerienbrief
    {
        /// <summary>
        /// Only one of the two constructors sets up the server interface and the registry key, so
        /// ladeVorlage and codepagepruefen need the parameterless constructor.
        /// </summary>
        private Application _applikation;
 
        // Haltet das übergebene Dokument
        private Document _dokument;
 
        // Enthält den Schlüssel für das Ändern der DefaultCPG einstellung falls nicht UTF8
        private RegistryKey _schluesselWordOptionen;
 
        // Schnittstelle zum Verwaltungsserver
        private ArztbriefFunktionen _arztbriefFunktionen;
 
        // Enthält die Dateiendung der übergebenen Vorlage
        private string _dateiEndungVorlage;
 
        // Enthält ein Handle auf das geöffnetete Word Fenster
        private IntPtr _wordHandle;
        
        // Ablegen der vorherig eingestellten Codepage
        private int _standardCodePage = -1;
        
        // Bezeichnung im Taskmanager 
        private const string NAMEWORDPROZESS = "winword";

        /// <summary>
        /// Konstruktor welcher kein WordDokument übergeben bekommt -- legt neue Dokumente an.
        /// </summary>
        public WordSerienbrief()
        {
            _arztbriefFunktionen = new ArztbriefFunktionen();
            // The management server is started before Word, so a template can be fetched from it
            // as soon as ladeVorlage is called.
            _arztbriefFunktionen.starteWordVerwaltungServer();
            _applikation = new Application();
 
            // Auslesen des Registry OptionenPath Keys weil es die Möglichkeit der Nutzerdesgeneriertung besteht.
            ermittleWordOptionenRegistryEintrag();
        }
 
        /// <summary>
        /// Konstruktor welcher einen Pfad zu einem Dokument bekommt.
        /// </summary>
        /// <param name="pfad">Pfad zu Steuerdatei</param>
        /// <param name="sichtbarkeitWord">Dient dem Unterdrücken der Anzeige</param>
        public WordSerienbrief(string pfad, bool sichtbarkeitWord)
        {
            // Word processes are listed before and after the start, so that the new process, and
            // with it its window handle, can be told apart from Word instances that were already
            // running.
            var prozessUebersichtBevorWordGestartet = Process.GetProcessesByName(NAMEWORDPROZESS).ToList();
            _applikation = new Application();
 
            var prozessUebersichtNachWordStart = Process.GetProcessesByName(NAMEWORDPROZESS).ToList();

            _applikation.Documents.Open(pfad);
 
            _applikation.Visible = sichtbarkeitWord;
            // If Word joined a running process and no new one appeared, the difference is empty
            // and First throws.
            var wordAnwendungenDifferenz =
                prozessUebersichtNachWordStart.Except(prozessUebersichtBevorWordGestartet,
                    new QuaroVio.Allgemein.BasisKlassen.Vergleiche.ProzessVergleich());
            _wordHandle = wordAnwendungenDifferenz.First().MainWindowHandle;
 
            // ActiveDocument is taken rather than the result of Open, so this relies on Word
            // making the opened file the active document.
            _dokument = _applikation.ActiveDocument;
            _dateiEndungVorlage = System.IO.Path.GetExtension(pfad);
        }
 
        /// <summary>
        /// Liefert ein Handle zum Word Fenster
        /// </summary>
        /// <returns>Referenz</returns>
        public IntPtr ladeWordFensterReferenz()
        {
            return _wordHandle;
        }
 
        /// <summary>
        /// Ließt die übergebene Dateierweiterung aus und erhält diese
        /// </summary>
        /// <param name="wordvorlage">Word Vorlage aus der Datenbank</param>
        public void ladeVorlage(Wordvorlagen wordvorlage)
        {
            var dateiname = wordvorlage != null ? wordvorlage.Dateiname : String.Empty;
            if (wordvorlage != null && wordvorlage.WorddokumentServerClient.PruefeDateiServerVorhanden())
            {
               
                
                // The out flag is true on failure, in which case an error is shown and the current
                // document stays unchanged.
                var pfad = _arztbriefFunktionen.ladeWordVorlage(dateiname, out var rueckgabe);
                if (rueckgabe)
                {
                    MeldungStop.meldung(
                        ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung(
                            "wbMeldungWordVorlageNichtGeladen", dateiname));
                    return;
                }

                _dateiEndungVorlage = System.IO.Path.GetExtension(pfad);
                _dokument =_applikation.Documents.Open(pfad);
                return;
            }
            // Reached both when no template is passed and when its file is missing on the server;
            // with no template the message is shown with an empty file name.
            MeldungStop.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungDateiNichtvorhanden", dateiname));
        }

        /// <summary>
        /// Serienbriefe erstellen und öffnen
        /// </summary>
        public string erstelleSerienbrief(string pfadCsvDatei)
        {
            // The UTF-8 codepage has to be set before the CSV file is opened, otherwise the data
            // source is read with the previously set codepage.
            codepagepruefen();
            registryEintraegeAnzeigeInBrowser();

            // Werte einstellen
            _applikation.ActiveDocument.MailMerge.MainDocumentType = WdMailMergeMainDocType.wdFormLetters;

            // Normale Ansicht einstellen
            _applikation.ActiveWindow.View.Type = WdViewType.wdPrintView;

            // Das leere Dokument mit CSV-Datei verbinden.
            _applikation.ActiveDocument.MailMerge.OpenDataSource(pfadCsvDatei, false, false, false, true, false,
                "", "", false, "", "", "", "", "", false, 7);

            // Serienbriefe in neues Dokument erstellen
            _applikation.ActiveDocument.MailMerge.Destination =
                WdMailMergeDestination.wdSendToNewDocument;

            // Leerzeilen unterdrücken
            _applikation.ActiveDocument.MailMerge.SuppressBlankLines = true;

            // Alle Datensätze einlesen.
            _applikation.ActiveDocument.MailMerge.DataSource.FirstRecord = 1;
            // A negative LastRecord is read by Word as "up to the last record", so every row of
            // the CSV file is merged.
            _applikation.ActiveDocument.MailMerge.DataSource.LastRecord = -16;

            // Serienbrief erstellen
            _applikation.ActiveDocument.MailMerge.Execute(true);

            // Ausgabe der erstellten Serienbriefe
            var pfadTempDatei = Path.TemporaereDatei(
                (string)System.Windows.Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.pfadTemporaer],
                _dateiEndungVorlage);
            // Documents that have a path were opened from files, such as the template, and are
            // closed without saving; only the new merge result has no path yet and is saved.
            foreach (Document items in _applikation.Documents)
            {
                if (!string.IsNullOrEmpty(items.Path))
                {
                    // alle nicht fertigen offenen Word Dokumente (z.B. steuerung.dot or adresssenvorlage.dot) 
                    // schließen.
                    items.Close(WdSaveOptions.wdDoNotSaveChanges);
                }
                else
                {
                    // Speichern der Brief-Dokumente von Word. 
                    items.SaveAs(pfadTempDatei, HoleWordFormat());
                    // If Word creates more than one document without a path, each one is saved
                    // under the same temporary path, so the last one overwrites the others.
                    items.Close(WdSaveOptions.wdDoNotSaveChanges);
                }
            }

            // Alte Einstellung wiederherstellen
            codepageZuruecksetzen();
            // Anwendung beenden
            beendeWord(false);
            // Word has already been closed here; the caller gets only the path of the saved merge
            // result.
            return pfadTempDatei;
        }

        /// <summary>
        /// Prüft das übergebene Object auf das gewünschte Format und weist das Word Dokument zu.
        /// </summary>
        /// <param name="dokument">Object vom Type OLeVariant</param>
        /// <returns>True bei einem verwendeten Word Dokument</returns>
        public bool wordDokumentZuweisen(object dokument)
        {
            // Only a Word Document is taken over; any other object leaves the current document and
            // application as they are.
            if (dokument is Document objekt)
            {
                _dokument = objekt;
                // Marking the document as saved and turning off alerts keeps Word from showing a
                // save prompt or other dialogs later.
                _dokument.Saved = true;
                _applikation = _dokument.Application;
                _applikation.DisplayAlerts = WdAlertLevel.wdAlertsNone;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Druckt das übergebene Dokument.
        /// </summary>
        /// <param name="artAuswahlDrucker">AuflistungenAusgaben.artDruckerAuswahl</param>
        public void dokumentDrucken(AuflistungenAusgaben.artDruckerAuswahl artAuswahlDrucker)
        {
            try
            {
                object am;
                switch (artAuswahlDrucker)
                {
                    // Drucken über den Standarddrucker
                    case AuflistungenAusgaben.artDruckerAuswahl.standardDrucker:
                        _dokument.PrintOut();
                        break;
                    case AuflistungenAusgaben.artDruckerAuswahl.mitAuswahl:
                        am = Missing.Value;
                        var d = _dokument.Application.Dialogs[WdWordDialog.wdDialogFilePrint].
                            Show(ref am);
                        // A return value of 1 means the user confirmed the print dialog; on Cancel
                        // nothing is printed.
                        if (d == 1)
                        {
                            _dokument.PrintOut(ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am,
                                ref am);
                        }
                        break;
                }
            }
            catch (COMException fehler)
            {
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerDruckWord"));
                Fehlermeldungen.meldungNormal(fehler);
            }
        }

        // Rückgabe des WordFormats
        private int HoleWordFormat()
        {
            // The same values as wdFormatDocumentDefault (16) and wdFormatDocument (0), so a .doc
            // template gives a .doc result and everything else gives .docx.
            int wordFormat = (int)WdSaveFormat.wdFormatDocumentDefault;
            if (_dateiEndungVorlage == ".doc")
            {
                wordFormat = 0;
            }
            return wordFormat;
        }

        /// <summary>
        /// Speichert das übergebene Dokument im .doc oder .docx Format.
        /// </summary>
        /// <param name="pfad">Pfad vom Speicherort des Dokumentes</param>
        /// <param name="listeDateinamen">Enthält die Liste der Dateinamen.</param>
        /// <param name="einstellungExportDokumente">Enthält die Einstellung für den Dateinamen</param>
        public void wordDateiSpeichern(string pfad, List<string> listeDateinamen, EinstellungArztbriefExportDokumente einstellungExportDokumente)
        {
            var format = _dateiEndungVorlage == ".doc"
                ? 0
                : (int) WdSaveFormat.wdFormatDocumentDefault;

            dokumentSpeichernAls(pfad, listeDateinamen, format, _dateiEndungVorlage, einstellungExportDokumente);
        }

        /// <summary>
        /// Speichert das übergebene Dokument im .pdf Format.
        /// </summary>
        /// <param name="pfad">Pfad vom Speicherort des Dokumentes</param>
        /// <param name="listeDateinamen">Enthält die Liste der Dateinamen.</param>
        /// <param name="einstellungExportDokumente">Enthält die Einstellung für den Dateinamen</param>
        public void dokumentAlsPdfSpeichern(string pfad, List<string> listeDateinamen, EinstellungArztbriefExportDokumente einstellungExportDokumente)
        {
            dokumentSpeichernAls(pfad, listeDateinamen, (int)WdSaveFormat.wdFormatPDF, ".pdf", einstellungExportDokumente);
        }

        private void dokumentSpeichernAls(string pfad, List<string> listeDateinamen, int format, string dateiendung, EinstellungArztbriefExportDokumente einstellungExportDokumente)
        {
            _applikation.ScreenUpdating = false;
            var dateinamen = new List<string>();
            if (EinstellungArztbriefExportDokumente.SollEineDateiProEmpfaengerGespeichertWerden(einstellungExportDokumente))
            {
                // Names are only made unique when one file per recipient is saved, so that later
                // letters do not overwrite earlier ones.
                dateinamen.AddRange(ErweiterungListeZeichenkette.ErstelleEindeutigeZeichenketten(listeDateinamen).ToList());
            }
            else
            {
                dateinamen.AddRange(listeDateinamen);
            }
            
            // The loop starts at 1 and stops before Sections.Count, so the last section is never
            // exported; dateinamen needs at least Sections.Count - 1 entries.
            for (int i = 1; i < _dokument.Sections.Count; i++)
            {
                // Speichern der aktuellen Section im Objekt
                
                var pfadDateiname = dateinamen[i - 1];

                // Erstellen einer neuen Instanz von Word. 
                var word = new Application();
                // Each letter gets its own Word instance, which is ended after saving.
                var dokumentArray = word.Documents;
                var neuesDokument = dokumentArray.Add();
                
                neuesDokument.Saved = true;

                // "Copy/Paste" erfordert eine Range. 
                var range = _dokument.Sections[i].Range;
                // Letztes Zeichen noch wegschneiden um Fehler zu vermeiden. 
                range.End = _dokument.Sections[i].Range.End - 1;

                // Copying goes through the Windows clipboard, so its contents are overwritten for
                // every letter.
                range.Copy();

                // Genau nach Vorgabe einfügen. 
                neuesDokument.Content.PasteAndFormat(WdRecoveryType.wdFormatOriginalFormatting);
                
                // Seiteneinstellungen der Section übernehmen.
                neuesDokument.Sections[1].PageSetup.DifferentFirstPageHeaderFooter = _dokument.Sections[i].PageSetup.DifferentFirstPageHeaderFooter;
                
                // RESTLICHE Ränder
                neuesDokument.Sections[1].PageSetup.BottomMargin = _dokument.Sections[i].PageSetup.BottomMargin;
                neuesDokument.Sections[1].PageSetup.TopMargin = _dokument.Sections[i].PageSetup.TopMargin;
                neuesDokument.Sections[1].PageSetup.LeftMargin = _dokument.Sections[i].PageSetup.LeftMargin;
                neuesDokument.Sections[1].PageSetup.RightMargin = _dokument.Sections[i].PageSetup.RightMargin;

                // Kopf- und Fußzeile Übernehmen.     
                var kopfFusszeileArray = new List<WdHeaderFooterIndex>();
                kopfFusszeileArray.Add(WdHeaderFooterIndex.wdHeaderFooterPrimary);
                kopfFusszeileArray.Add(WdHeaderFooterIndex.wdHeaderFooterFirstPage);
                
                foreach (var kopfFusszeileEintrag in kopfFusszeileArray)
                {
                    uebernehmeKopfZeileFusszeile(_dokument.Sections[i].Headers[kopfFusszeileEintrag],
                        neuesDokument.Sections[1].Headers[kopfFusszeileEintrag]);
                    uebernehmeKopfZeileFusszeile(_dokument.Sections[i].Footers[kopfFusszeileEintrag],
                        neuesDokument.Sections[1].Footers[kopfFusszeileEintrag]);
                }
                
                try
                {
                    // If saving fails, the error is shown and the loop carries on with the next
                    // letter; that file is then missing.
                    neuesDokument.SaveAs(System.IO.Path.Combine(pfad, pfadDateiname + dateiendung), format);
                }
                catch (COMException fehler)
                {
                    Fehlermeldungen.meldungNormal(fehler);
                    // 0x800A14EC - Dokument ist schon geöffnet
                    if (fehler.ErrorCode == -2146822932)
                    {
                        MeldungFehler.meldung(
                            SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWordZieldokumentGeoffnet"),
                            SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWord"));
                    }
                    else
                    {
                        MeldungFehler.meldung(
                            SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWordAllgemein"),
                            SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWord"));
                    }
                }

                // Beende die Kopie von WORD.
                neuesDokument.Close(0);
                // The copy is closed without saving (0 = wdDoNotSaveChanges) before Quit, so no
                // prompt blocks Word from ending.
                word.Quit();
            }

            try
            {
                var range = _dokument.Sections[1].Range;
                // Only the first two characters are copied at the end, so a large letter body does
                // not stay on the clipboard.
                range.End = 2;
                range.Copy();
            }
            catch (Exception fehler)
            {
                Trace.WriteLine(fehler.Message);
            }
           
            _applikation.ScreenUpdating = true;
        }

        private void uebernehmeKopfZeileFusszeile(HeaderFooter kopfFusszeileOriginal,
            HeaderFooter kopfFusszeileNeuesDokument)
        {
            // A length of 1 means the header or footer holds only its closing paragraph mark and
            // is treated as empty, so nothing is pasted.
            if (kopfFusszeileOriginal.Exists && kopfFusszeileOriginal.Range.Text.Length > 1)
            {
                kopfFusszeileOriginal.Range.Copy();
                kopfFusszeileNeuesDokument.Range.PasteAndFormat(WdRecoveryType.wdFormatOriginalFormatting);
            }
        }
        
        /// <summary>
        /// Speichern eines Worddokumentes.
        /// </summary>
        public void speichereDokument()
        {
            try
            {
                _dokument.Save();
            }
            catch (COMException fehler)
            {
                 // Save errors are logged and shown to the user.
                 Fehlermeldungen.meldungNormal(fehler);
                 MeldungFehler.meldung(
                     SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWordAllgemein"),
                     SprachDateien.ladeZeichenKetten("wbMeldungFehlerSpeichernWord"));
                 return;
            }
        }

        /// <summary>
        /// Schließt word komplett.
        /// </summary>
        /// <param name="dokumentSchliessen">Gibt an ob das Dokument vorher Geschlossen wird</param>
        public void beendeWord(bool dokumentSchliessen)
        {
            if (dokumentSchliessen)
            {
                object am2 = Missing.Value;
                object am3 = Missing.Value;
                object am4 = Missing.Value;
                _dokument.Close(ref am2, ref am3, ref am4);
            }
            object am5 = Missing.Value;
            object am6 = Missing.Value;
            object objectMissing7 = Missing.Value;
            // After Quit the application is set to null, so any later call on this instance
            // throws.
            _applikation.Quit(ref am5, ref am6, ref objectMissing7);
            _applikation = null;
        }
 
        private void codepagepruefen()
        {
            // _schluesselWordOptionen is only set by the parameterless constructor and is null if
            // the Options key does not exist.
            var aktuelleCodepage = _schluesselWordOptionen.GetValue("DefaultCPG");
            if (aktuelleCodepage == null)
            {
                return;
            }
 
            var codepage = Convert.ToInt32(aktuelleCodepage);
            // 65001 is UTF-8; only a different codepage is stored so it can be restored, and a
            // missing value is left alone.
            if (codepage == 65001)
            {
                return;
            }
 
            _standardCodePage = codepage;
            _schluesselWordOptionen.SetValue("DefaultCPG", 65001);
        }
 
        private void registryEintraegeAnzeigeInBrowser()
        {
            var schlüsselEsd = ladeSchluesselRegistry();
 
            // Writing under HKCU Software\Classes only affects the current user and needs no
            // administrator rights.
            var rootKeyHandle = Registry.CurrentUser.OpenSubKey(@"Software\Classes", true);
 
            foreach (var subkeyName in schlüsselEsd)
            {
                var key = rootKeyHandle.OpenSubKey(subkeyName, true);
                if (key == null)
                {
                    rootKeyHandle.CreateSubKey(subkeyName);
                    key = rootKeyHandle.OpenSubKey(subkeyName, true);
                }
 
                var value = key.GetValue("BrowserFlags");
                Console.WriteLine(value == null);
                if (value == null)
                {
                    // The value is a long, so it is written as a QWORD; an existing value is only
                    // replaced if it differs.
                    key.SetValue("BrowserFlags", 2147483684);
                }
                else if (Convert.ToInt64(value) != 2147483684)
                {
                    key.SetValue("BrowserFlags", 2147483684);
                }
            }
        }
 
        private List<string> ladeSchluesselRegistry()
        {
            var liste = new List<string>();
            // The subkey names come from an embedded XML resource, one per eintragRegistry
            // element.
            var ressourcenStream = Assembly.Load("QuaroVio.Allgemein")
                .GetManifestResourceStream("QuaroVio.Allgemein.Ressourcen.Registrierung.EintraegeRegistryWord.xml");
            var dokument = XElement.Load(ressourcenStream);
            var eintraege = dokument.Elements("eintragRegistry");
            foreach (var eintrag in eintraege)
            {
                liste.Add(eintrag.Value);
            }
            return liste;
        }
        
        private void codepageZuruecksetzen()
        {
            // _standardCodePage stays -1 unless codepagepruefen changed the codepage, so the
            // registry is only reset when it was actually changed.
            if (_standardCodePage > 0)
            {
                _schluesselWordOptionen.SetValue("DefaultCPG", _standardCodePage);
            }
        }

        private void ermittleWordOptionenRegistryEintrag()
        {
            var version = ermittleWordVersion();
            _schluesselWordOptionen = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\"+version + @"\Word\Options", true);
        }

        private static String ermittleWordVersion()
        {
            // CurVer holds a ProgID such as "Word.Application.16"; the part after the last dot
            // plus ".0" gives "16.0", the name of the Office registry branch.
            const String PFAD_WORD_UNTERSUCHUNG = @"Word.Application\CurVer";
           
            // Windows-Registry öffnen um die letzte installierte Version zu ermitteln. 
            // Schlüssel, der die Basis (ab 16.x Version) zur Ermittlung des Registry-Keys darstellt.
            //16.0 ist Word2016/365
            var eintraege = Registry.ClassesRoot.OpenSubKey(PFAD_WORD_UNTERSUCHUNG).GetValue("");

            var version = (string)eintraege;
    
            // Letzten Punkt der Version suchen (also die letzte Zahl wegsschneiden)
            var lastMinusPos = version.LastIndexOf(".");

            // Version mit z.B. 15 weiter ermitteln durch Zeichenketten schneiden
            var versionNummerWindowsRegistry = version.Substring(lastMinusPos + 1) + ".0";

            return versionNummerWindowsRegistry;
        }

        /// <summary>
        /// Prüft ob Word in Version 11 oder höher installiert ist. 
        /// </summary>
        public static bool pruefeWordInstalliert()
        {
            if (Type.GetTypeFromProgID("Word.Application") == null)
            {
                return false;
            }

            // en-GB is given so that "16.0" is read with a decimal point no matter which culture
            // is set.
            if (Convert.ToDouble(WordSerienbrief.ermittleWordVersion(), new CultureInfo("en-GB")) < 11)
            {
                return false;
            }

            return true;
        }
    }
}
