using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.BasisKlassen;
using QuaroVio.Allgemein.BasisKlassen.ExportDatenbank;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Proxy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenExport;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenExportEigeneAuswertungen;

namespace QuaroVio.Client.DialogFenster.ViewModels.DatenExport
{
    /// <summary>
    /// Klasse für den Export der Datenbank, um eigene Auswertungen zu machen
    /// </summary>
    public class VmDatenExportEigeneAuswertungen : BasisKlassen.VmDatenExportBasis
    {
        #region private Variablen

        /// <summary>
        /// Liste mit allen Klassen, die Datenstrukturen in QuaroVio.Daten sind
        /// </summary>
        private List<Type> _listeKlassenMitDaten;
        /// <summary>
        /// Gibt die Art der eigenen Auswertung an
        /// </summary>
        private exportEigeneAuswertungenArt _artEigeneAuswertungen;
        /// <summary>
        /// Gibt an, ob die CGM Daten vorhanden sind
        /// </summary>
        private bool _sindCGMDatenVorhanden;
        /// <summary>
        /// Gibt den Pfad für den Export der CGM Daten an
        /// </summary>
        private string _ordnerExportCGM = SprachDateien.ladeZeichenKetten("wbCGM");

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="formatExport">Gibt das Format des Datenexports an</param>
        /// <param name="artEigeneAuswertung">Gibt die Art der eigenen Auswertung an</param>
        public VmDatenExportEigeneAuswertungen(exportDateiFormat formatExport, exportEigeneAuswertungenArt artEigeneAuswertung) : base(formatExport, artExport.exportEigeneAuswertungen)
        {
            // The kind must be stored before anpassungenFuerExportArt runs, since that method
            // reads it for the displayed export text.
            _artEigeneAuswertungen = artEigeneAuswertung;

            // Called again here after the base constructor; the base has not seen the kind of own
            // evaluation yet, so the text depends on this second call.
            anpassungenFuerExportArt();
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Passt die Liste der zu ladenden Datenbankelemente an, wenn der Export auch die Sensordaten erhalten soll
        /// </summary>
        /// <param name="lstExportDatenbank">Die Liste der Datenbankdateien</param>
        /// <returns>Gibt die neue Liste zurück</returns>
        private ExportDatenbankListe passeFuerSensordatenAn(ExportDatenbankListe lstExportDatenbank)
        {
            // Reset on every reload, so a previous load with sensor data does not leave the CGM
            // folder being created for a list without it.
            _sindCGMDatenVorhanden = false;

            // Without sensor export the list is returned unchanged and unsorted.
            if (lstExportDatenbank != null && ExportSensordaten)
            {
                // Loads the assignment of CGM file names to display names; if it comes back null,
                // the flag stays false.
                var einzelWerteListe = Daten.Datenstrukturen.Patientendaten.Einzelwert.LadeListeEinzelwerte("cgmszuord", "dateiname", "pat_nr");
                if (einzelWerteListe != null && einzelWerteListe.Count > 0)
                {
                    _sindCGMDatenVorhanden = true;
                }

                // Only CGM entries get a display name here; other entries keep theirs.
                foreach (ExportDatenbankBasis exportDatenbank in lstExportDatenbank.FiltereDatentyp(typeof(ExportDatenbankCGM)))
                {
                    var exportCGM = exportDatenbank as ExportDatenbankCGM;
                    if (exportCGM != null)
                    {
                        // einzelWerteListe is used without a null check here, so this relies on
                        // the load returning a list whenever CGM entries exist.
                        var einwert = einzelWerteListe.HoleEintrag(exportCGM.nurDateiname);
                        if (einwert != null)
                        {
                            exportCGM.setzeBezeichnungAnzeige(einwert.Wert2);
                        }
                        else
                        {
                            // With no assignment found, the bare file name becomes the display
                            // name, so every CGM entry has one before sorting.
                            exportCGM.setzeBezeichnungAnzeige(exportCGM.nurDateiname);
                        }
                    }
                }

                // Sorting happens after the display names are set, because it orders by them.
                lstExportDatenbank.SortiereDateinameAnzeige();
            }

            return lstExportDatenbank;
        }

        #endregion

        #region geerbte Methoden

        /// <summary>
        /// Lädt die Liste der Datenbankdateien anhand der Optionen
        /// </summary>
        /// <returns>Gibt die Liste der Datenbankdateien zurück</returns>
        protected override ExportDatenbankListe dateienFuerExportLaden()
        {
            // The client signature is read from the application properties; the sensor option
            // decides whether the server also lists sensor files.
            var ret = ServerStatisch.funktionenClient.LadeListeDatenbankdateien((QuaroVio.Allgemein.BasisKlassen.Strukturen.Signatur)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.signaturEinrichtung], ExportSensordaten);
            ret = passeFuerSensordatenAn(ret);

            return ret;
        }

        /// <summary>
        /// Führt alle Anpassungen durch, die notwendig sind, wenn der Benutzer die Art des Datenexports wählt
        /// </summary>
        protected override void anpassungenFuerExportArt()
        {
            // Loads all data structure classes of the patient namespace once;
            // holeBenoetigteKlassen matches tables against this list.
            _listeKlassenMitDaten = AllgemeineFunktionen.ladeKlassen("QuaroVio.Daten.Datenstrukturen.Patientendaten");
            textArtExport = SprachDateien.ladeWoerterbuchEintragAusEnum(_artEigeneAuswertungen);
            // Key under which the export path for own evaluations is stored, kept apart from the
            // statistics path.
            _einstellungPfad = "expeigen";
            SichtbarkeitSensordaten = Visibility.Visible;
        }

        /// <summary>
        /// Prüft, ob der Export durchgeführt werden kann
        /// </summary>
        /// <returns>Gibt an, ob der Export durchgeführt werden kann</returns>
        protected override bool pruefeExportDurchfuehren()
        {
            var ret = true;

            // Only the identifying export asks for confirmation; the anonymous kinds pass straight
            // through.
            if (_artEigeneAuswertungen == exportEigeneAuswertungenArt.exportNichtAnonym)
            {
                // The default button is No, so a dismissed or hurried dialog cancels the
                // non-anonymous export.
                if (MeldungWarnung.meldung(SprachDateien.ladeZeichenKetten("wbMeldungExportNichtAnonym"), System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.No)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Liefert die benötigten Klassen für den Datenexport eines Datenbankdatei
        /// </summary>
        /// <param name="datei">Die Datenbankdatei, für die die Klassen geholt werden sollen</param>
        /// <returns>Gibt die benötigten Klasse zurück</returns>
        protected override List<Type> holeBenoetigteKlassen(ExportDatei datei)
        {
            var ret = new List<Type>();
            // A class matches when its static field _bezeichnungTabelle equals the file name,
            // ignoring case; classes without that field are skipped. For example, a field value
            // "Basale" matches the file "basale".
            ret = _listeKlassenMitDaten.Where(x => x.GetField("_bezeichnungTabelle") != null && ((string)x.GetField("_bezeichnungTabelle").GetValue(null)).ToLower() == datei.exportDatenbank.nurDateiname.ToLower()).ToList();

            // Both basal files also map to the Basalrate class in addition to any class found by
            // the field.
            if (datei.exportDatenbank.nurDateiname.ToLower().Equals("basale") || datei.exportDatenbank.nurDateiname.ToLower().Equals("basalb"))
            {
                ret.Add(typeof(Daten.Datenstrukturen.Patientendaten.Basalrate));
            }

            if (datei.exportDatenbank.nurDateiname.ToLower().Equals("einheitdef"))
            {
                ret.Add(typeof(Daten.Datenstrukturen.SystemDateien.EinheitParameter));
            }

            return ret;
        }

        /// <summary>
        /// Bereitet den Export vor
        /// </summary>
        protected override void bereiteExportVor()
        {
            // The CGM subfolder is created only when assignments exist, as the file names from
            // ermittleDateinameSpeicherung place CGM files in it.
            if (_sindCGMDatenVorhanden)
            {
                var pfadZielCGM = Path.Combine(pfadExport, _ordnerExportCGM);
                if (!Directory.Exists(pfadZielCGM))
                {
                    Directory.CreateDirectory(pfadZielCGM);
                }
            }
        }

        /// <summary>
        /// Bereitet den Export nach
        /// </summary>
        protected override void bereiteExportNach()
        {
            //Beschreibungsdatei schreiben
            var textBeschreibungDatenbank = new StringBuilder();
            // Writes one line per exported file that maps to at least one class with a dictionary
            // entry, e.g. "basale - <name1>, <name2>".
            listeExportDateien.ForEach(x =>
            {
                var klassenFuerDatei = string.Empty;
                holeBenoetigteKlassen(x).ForEach(y =>
                    y.GetCustomAttributes(typeof(WoerterbucheintragAttribute), true).ToList().ForEach(z =>
                    {
                        var attrib = z as WoerterbucheintragAttribute;
                        if (z != null)
                        {
                            // Names are joined with ", ", without a separator before the first
                            // one.
                            klassenFuerDatei += (klassenFuerDatei == "" ? "" : ", ") + SprachDateien.ladeZeichenKetten(attrib.eintragWoerterbuch);
                        }
                    })
                );

                // Files without any named class are left out of the description.
                if (klassenFuerDatei != "")
                {
                    textBeschreibungDatenbank.AppendLine($"{x.exportDatenbank.nurDateiname.ToLower()} - {klassenFuerDatei}");
                }
            });
            // The description file is written last, after all exports, and overwrites any earlier
            // file of the same name.
            File.WriteAllText(Path.Combine(pfadExport, SprachDateien.ladeZeichenKetten("wbTabellenBeschreibung") + ".txt"), textBeschreibungDatenbank.ToString());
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
            // The kind of own evaluation is passed to the server as its enum name, so the server
            // can choose the data to deliver.
            return ServerStatisch.funktionenClient.ladeDatenbankdatei(dateiFormat, exportArt, exportDatenbank, _artEigeneAuswertungen.ToString());
        }

        /// <summary>
        /// Ermittelt den Dateinamen für die Speicherung
        /// </summary>
        /// <param name="dateiname">Der Dateiname der Datenbankdatei</param>
        /// <param name="exportDatei">Gibt die Datei zurück</param>
        /// <returns>Gibt den Dateinamen für die Speicherung zurück</returns>
        protected override string ermittleDateinameSpeicherung(string dateiname, ExportDatei exportDatei)
        {
            var ret = dateiname;

            var exportMaske = exportDatei.exportDatenbank as ExportDatenbankEigeneMaske;
            if (exportMaske != null)
            {
                // Own mask files are prefixed with their data path, e.g. "maske1" and "daten.csv"
                // give "maske1_daten.csv".
                ret = exportMaske.pfadMitDaten + "_" + ret;
            }
            else
            {
                var exportCGM = exportDatei.exportDatenbank as ExportDatenbankCGM;
                if (exportCGM != null)
                {
                    string extension = Path.GetExtension(dateiname);
                    // CGM files keep the original extension but take the display name, inside the
                    // CGM subfolder, e.g. "wbCGM\Sensor A.csv".
                    ret = _ordnerExportCGM + "\\" + exportCGM.DateinameAnzeigeCGM + extension;
                }
            }

            return ret;
        }

        #endregion
    }
}
