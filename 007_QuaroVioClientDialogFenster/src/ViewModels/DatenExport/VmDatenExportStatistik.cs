using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenExport;

namespace QuaroVio.Client.DialogFenster.ViewModels.DatenExport
{
    /// <summary>
    /// Klasse für den Export der Datenbank für die Statistik
    /// </summary>
    public class VmDatenExportStatistik : BasisKlassen.VmDatenExportBasis
    {
        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="formatExport">Gibt das Format des Datenexports an</param>
        public VmDatenExportStatistik(exportDateiFormat formatExport) : base(formatExport, artExport.exportStatistik)
        {
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Lädt die Liste der Datenbankdateien anhand der Optionen
        /// </summary>
        /// <returns>Gibt die Liste der Datenbankdateien zurück</returns>
        protected override ExportDatenbankListe dateienFuerExportLaden()
        {
            // Statistics take a fixed list from the server, with no signature or sensor option.
            return ServerStatisch.funktionenClient.ladeListeStatistikdateien();
        }

        /// <summary>
        /// Führt alle Anpassungen durch, die notwendig sind, wenn der Benutzer die Art des Datenexports wählt
        /// </summary>
        protected override void anpassungenFuerExportArt()
        {
            textArtExport = SprachDateien.ladeWoerterbuchEintragAusEnum(artExport.exportStatistik);
            // Separate settings key so the statistics export remembers its own target path.
            _einstellungPfad = "expintstat";
            // Sensor data are never offered in the statistics export.
            SichtbarkeitSensordaten = Visibility.Collapsed;
        }

        /// <summary>
        /// Prüft, ob der Export durchgeführt werden kann
        /// </summary>
        /// <returns>Gibt an, ob der Export durchgeführt werden kann</returns>
        protected override bool pruefeExportDurchfuehren()
        {
            // No confirmation is asked, so the statistics export always proceeds.
            return true;
        }

        /// <summary>
        /// Liefert die benötigten Klassen für den Datenexport eines Datenbankdatei
        /// </summary>
        /// <param name="datei">Die Datenbankdatei, für die die Klassen geholt werden sollen</param>
        /// <returns>Gibt die benötigten Klasse zurück</returns>
        protected override List<Type> holeBenoetigteKlassen(ExportDatei datei)
        {
            // An empty list means no line is produced for any file, though bereiteExportNach does
            // nothing here anyway.
            return new List<Type>();
        }

        /// <summary>
        /// Bereitet den Export nach
        /// </summary>
        protected override void bereiteExportNach()
        {
        }

        /// <summary>
        /// Bereitet den Export vor
        /// </summary>
        protected override void bereiteExportVor()
        {
        }

        /// <summary>
        /// Ermittelt den MemoryStream für die Datenbankdatei
        /// </summary>
        /// <param name="dateiFormat">Das Format der Datenbankdatei, die geladen werden soll</param>
        /// <param name="exportArt">Die Art des Exports</param>
        /// <param name="exportDatenbank">Die Datenbankdatei, die geladen werden soll</param>
        /// <returns>Gibt den MemoryStream für die Datenbankdatei zurück</returns>
        protected override MemoryStream ladeSpeicherStromDatenbankdatei(string dateiFormat, string exportArt, ExportDatenbankBasis exportDatenbank)
        {
            // An empty string is passed where own evaluations pass their kind.
            return ServerStatisch.funktionenClient.ladeDatenbankdatei(dateiFormat, exportArt, exportDatenbank, string.Empty);
        }

        /// <summary>
        /// Ermittelt den Dateinamen für die Speicherung
        /// </summary>
        /// <param name="dateiname">Der Dateiname der Datenbankdatei</param>
        /// <param name="exportDatei">Gibt die Datei zurück</param>
        /// <returns>Gibt den Dateinamen für die Speicherung zurück</returns>
        protected override string ermittleDateinameSpeicherung(string dateiname, ExportDatei exportDatei)
        {
            // Files are saved under their server name with no prefix or subfolder.
            return dateiname;
        }

        #endregion
    }
}
