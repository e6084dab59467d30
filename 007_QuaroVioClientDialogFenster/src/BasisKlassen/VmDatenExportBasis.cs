/*
 * Drives the export for dialogs whose subclasses supply the file list, the download of each file
 * and the target names. The constructor first calls anpassungenFuerExportArt, then reads the saved
 * folder when _einstellungPfad is set, then loads the file list. kommandoExport is enabled only
 * for an existing folder and a non-empty list. It calls bereiteExportVor, exports each file, calls
 * bereiteExportNach, saves the folder and sets dialogErgebnis. A failure in one file is recorded
 * on that file and reported without stopping the others.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.Allgemein.Funktionen.Excel;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenExport;

namespace QuaroVio.Client.DialogFenster.BasisKlassen
{
    /// <summary>
    /// Basis der Dialoge, die Datenbankdateien vom Server in einen gewählten Ordner exportieren (eigene
    /// Auswertungen, interne Statistik). Der Server liefert je Datei ein Zip; dessen Einträge werden in den
    /// Ordner geschrieben, beim Format Excel aus den gelieferten XML-Dateien Excel-Dateien erstellt.
    /// </summary>
    public abstract class VmDatenExportBasis : VmDialogFensterBasis
    {
        #region Felder

        /// <summary>
        /// Name der Einstellung, unter der der Exportpfad gespeichert wird
        /// </summary>
        protected string _einstellungPfad;

        /// <summary>
        /// Format and kind reach the download method only as their enum names, through ToString.
        /// </summary>
        private readonly exportDateiFormat _formatExport;
        private readonly artExport _artExport;
        private string _textArtExport;
        /// <summary>
        /// Stays collapsed unless a subclass changes it, for example in anpassungenFuerExportArt.
        /// </summary>
        private Visibility _sichtbarkeitSensordaten = Visibility.Collapsed;
        private bool _exportSensordaten;
        private string _pfadExport;
        private ExportDateiListe _listeExportDateien;
        private RelayCommand _kommandoPfadAuswaehlen;
        private RelayCommand _kommandoExport;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Calls abstract methods from the constructor, so the overrides run before the derived
        /// constructor body and must not depend on anything that body sets.
        /// </summary>
        protected VmDatenExportBasis(exportDateiFormat formatExport, artExport exportArt)
        {
            _formatExport = formatExport;
            _artExport = exportArt;

            // Must run before the setting lookup, because _einstellungPfad is expected to be set
            // here. If it stays null or empty, no folder is loaded or saved.
            anpassungenFuerExportArt();

            // If Application.Current does not implement IDPVApplication, the folder stays empty
            // and the export command stays disabled until a folder is chosen.
            IDPVApplication anwendung = Application.Current as IDPVApplication;
            if (anwendung != null && !string.IsNullOrEmpty(_einstellungPfad))
                _pfadExport = anwendung.holeEinstellung(_einstellungPfad);

            ladeListeExportDateien();
        }

        #endregion

        #region öffentliche Eigenschaften

        /// <summary>
        /// Bezeichnung der Art des Exports
        /// </summary>
        public string textArtExport
        {
            get { return _textArtExport; }
            set
            {
                _textArtExport = value;
                HinweisEigenschaftGeaendert(nameof(textArtExport));
            }
        }

        /// <summary>
        /// Sichtbarkeit der Auswahl, ob die Sensordaten mit exportiert werden
        /// </summary>
        public Visibility SichtbarkeitSensordaten
        {
            get { return _sichtbarkeitSensordaten; }
            set
            {
                _sichtbarkeitSensordaten = value;
                HinweisEigenschaftGeaendert(nameof(SichtbarkeitSensordaten));
            }
        }

        /// <summary>
        /// Sollen die Sensordaten mit exportiert werden; die Liste der Dateien wird danach neu geladen
        /// </summary>
        public bool ExportSensordaten
        {
            get { return _exportSensordaten; }
            set
            {
                // The early return skips reloading the list when a binding writes the same value
                // again.
                if (_exportSensordaten == value) return;
                _exportSensordaten = value;
                HinweisEigenschaftGeaendert(nameof(ExportSensordaten));
                // The field is already updated at this point, so dateienFuerExportLaden can read
                // the new ExportSensordaten value.
                ladeListeExportDateien();
            }
        }

        /// <summary>
        /// Ordner, in den exportiert wird
        /// </summary>
        public string pfadExport
        {
            get { return _pfadExport; }
            set
            {
                _pfadExport = value;
                HinweisEigenschaftGeaendert(nameof(pfadExport));
            }
        }

        /// <summary>
        /// Die zu exportierenden Dateien
        /// </summary>
        public ExportDateiListe listeExportDateien
        {
            get { return _listeExportDateien; }
            private set
            {
                _listeExportDateien = value;
                HinweisEigenschaftGeaendert(nameof(listeExportDateien));
            }
        }

        public RelayCommand kommandoPfadAuswaehlen
        {
            get
            {
                // Created on first access and reused afterwards, so the view always binds to the
                // same command instance.
                if (_kommandoPfadAuswaehlen == null)
                    _kommandoPfadAuswaehlen = new RelayCommand(pfadAuswaehlen);
                return _kommandoPfadAuswaehlen;
            }
        }

        public RelayCommand kommandoExport
        {
            get
            {
                // kannExportiertWerden decides whether the export button is enabled.
                if (_kommandoExport == null)
                    _kommandoExport = new RelayCommand(exportiere, kannExportiertWerden);
                return _kommandoExport;
            }
        }

        #endregion

        #region abstrakte Methoden

        /// <summary>
        /// Lädt die Liste der Datenbankdateien, die exportiert werden
        /// </summary>
        protected abstract ExportDatenbankListe dateienFuerExportLaden();

        /// <summary>
        /// Setzt Text, Pfad-Einstellung und Sichtbarkeiten für die Art des Exports
        /// </summary>
        protected abstract void anpassungenFuerExportArt();

        /// <summary>
        /// Prüft, ob der Export durchgeführt werden soll
        /// </summary>
        protected abstract bool pruefeExportDurchfuehren();

        /// <summary>
        /// Die Klassen, deren Felder eine Datei beschreiben (für die Excel-Datei)
        /// </summary>
        protected abstract List<Type> holeBenoetigteKlassen(ExportDatei datei);

        protected abstract void bereiteExportVor();

        protected abstract void bereiteExportNach();

        /// <summary>
        /// Lädt die Datenbankdatei als Zip vom Server
        /// </summary>
        protected abstract MemoryStream ladeSpeicherStromDatenbankdatei(string dateiFormat, string exportArt, ExportDatenbankBasis exportDatenbank);

        /// <summary>
        /// Name (relativ zum Exportordner), unter dem ein Eintrag gespeichert wird
        /// </summary>
        protected abstract string ermittleDateinameSpeicherung(string dateiname, ExportDatei exportDatei);

        #endregion

        #region private Methoden

        private void ladeListeExportDateien()
        {
            try
            {
                ExportDatenbankListe dateien = dateienFuerExportLaden();
                // A null result becomes an empty list, which disables the export. If an exception
                // occurs, the previous list stays in place, which is null on the first load.
                listeExportDateien = new ExportDateiListe(dateien ?? new ExportDatenbankListe());
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void pfadAuswaehlen()
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                // The dialog opens at the current folder only if that folder still exists.
                // Cancelling keeps the old path.
                if (!string.IsNullOrEmpty(pfadExport) && Directory.Exists(pfadExport))
                    dialog.SelectedPath = pfadExport;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    pfadExport = dialog.SelectedPath;
            }
        }

        private bool kannExportiertWerden()
        {
            // All four conditions are required. For example, a folder deleted after it was chosen
            // disables the export again.
            return !string.IsNullOrEmpty(pfadExport) && Directory.Exists(pfadExport) && listeExportDateien != null && listeExportDateien.Count > 0;
        }

        private void exportiere()
        {
            try
            {
                // A false result ends the export silently, with no message and without setting
                // dialogErgebnis.
                if (!pruefeExportDurchfuehren())
                    return;

                bereiteExportVor();

                // exportiereDatei catches its own exceptions, so bereiteExportNach, the setting
                // save and the success message still run even when some files failed.
                foreach (ExportDatei datei in listeExportDateien)
                    exportiereDatei(datei);

                bereiteExportNach();

                IDPVApplication anwendung = Application.Current as IDPVApplication;
                // The folder is saved only after the whole loop has finished, so an exception in
                // bereiteExportVor or bereiteExportNach leaves the old setting unchanged.
                if (anwendung != null && !string.IsNullOrEmpty(_einstellungPfad))
                    anwendung.setzeEinstellung(_einstellungPfad, pfadExport);

                MeldungInformation.meldung(SprachDateien.ladeZeichenKetten("wbMeldungExportErfolgreich"));
                dialogErgebnis = true;
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        private void exportiereDatei(ExportDatei datei)
        {
            try
            {
                MemoryStream strom = ladeSpeicherStromDatenbankdatei(_formatExport.ToString(), _artExport.ToString(), datei.exportDatenbank);
                // A missing stream marks this file with a message without raising an exception,
                // and the loop goes on to the next file.
                if (strom == null)
                {
                    datei.fehler = SprachDateien.ladeZeichenKetten("wbMeldungExportNichtErfolgreich");
                    return;
                }

                strom.Seek(0, SeekOrigin.Begin);
                // Disposing the archive also disposes strom, because leaveOpen is not passed.
                using (ZipArchive zip = new ZipArchive(strom))
                {
                    foreach (ZipArchiveEntry eintrag in zip.Entries)
                    {
                        string dateiname = ermittleDateinameSpeicherung(eintrag.Name, datei);
                        string ziel = Path.Combine(pfadExport, dateiname);
                        // Existing files are overwritten. If ermittleDateinameSpeicherung returns
                        // a name with a subfolder, that subfolder must already exist or
                        // ExtractToFile throws.
                        eintrag.ExtractToFile(ziel, true);

                        // Beim Format Excel liefert der Server XML, aus dem die Excel-Datei daneben entsteht
                        if (_formatExport == exportDateiFormat.xls && ziel.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                        {
                            // The Excel file is built from the extracted XML in the same folder,
                            // and the XML is then deleted, so only the Excel result remains.
                            ExcelEigeneAuswertungen excel = new ExcelEigeneAuswertungen(datei, Path.GetDirectoryName(ziel), Path.GetFileName(ziel), holeBenoetigteKlassen(datei));
                            excel.ExportiereDatenNachExcel();
                            File.Delete(ziel);
                        }

                        // When an archive has several entries, this ends up holding the last
                        // entry's name. It keeps the .xml name even when that XML was converted
                        // and deleted.
                        datei.dateiname = dateiname;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is stored on the file and also shown. Entries already extracted from
                // this archive remain in the folder.
                datei.fehler = ex.Message;
                Fehlermeldungen.meldungNormal(ex);
            }
        }

        #endregion
    }
}
