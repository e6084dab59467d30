/*
 * Turns an XML file into an Excel sheet with a header row, then adds a second sheet that gives
 * each field a label. ExportiereDatenNachExcel first checks that the XML file exists. It then
 * creates the workbook and its main sheet, and calls SchreibeDatenNachExcel. That method copies
 * the XML, builds the label sheet and writes the file, in that order. Afterwards the XML file is
 * deleted. _listeFehlendeLabels carries the header names from the copy step into the label step.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Erweiterungen;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Linq;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    public abstract class ExcelExportMitBeschreibungBasis: ExcelExportAllgemeinBasis
    {
        /// <summary>
        /// Column for field names on the label sheet; column 1 holds the label for each name.
        /// </summary>
        private const int SPALTEFELDNAMEN = 0;
        private const int SPALTEBESCHRIFTUNG = 1;
        protected string _pfadXmlDatei;
        /// <summary>
        /// Types whose properties are scanned for labels; if this is null or empty, the label sheet
        /// gets only a notice row.
        /// </summary>
        protected List<Type> _klassen;
        /// <summary>
        /// Receives the exception message when copying the XML fails.
        /// </summary>
        protected QuaroVio.Daten.Allgemein.BasisKlassen.ExportDatei _datei;
        /// <summary>
        /// Lower-cased header names that have not yet received a label row; it is filled during the
        /// copy and shrinks during the label step.
        /// </summary>
        protected List<string> _listeFehlendeLabels;

        /// <summary>
        /// Ermittelt für einen Wert die Beschriftung. Besteht ein Attribut an der fixen Datenfeldstruktur, dann wird dieses verwendet.
        /// Ist kein Attribut zu einem Datenfeld vorhanden, dann wird mit der übergebenen Form gearbeitet.
        /// </summary>
        /// <param name="feld">Das Datenfeld</param>
        /// <returns>Der Name der Zeichenkette</returns>
        protected abstract string ermittleBeschriftung(string feld);

        /// <summary>
        /// Schreibt die XML-Daten beginnend in die erste Zelle in die Exceldatei.
        /// Mehrere Zeilen für zudem ggfls. auszugebende Daten des gleichen Datentyps werden berücksichtigt.
        /// </summary>
        private void KopiereXMLNachExcel()
        {
            try
            {
                // The list is recreated here, so every header name from an earlier export is
                // dropped.
                _listeFehlendeLabels = new List<string>();
                XDocument xmlExport = XDocument.Load(_pfadXmlDatei);
                int zeilennummer = 0;
                int spaltennummer = 0;
                foreach (XElement a in xmlExport.Elements())
                {
                    // The first descendant of the root is taken as the template record, and its
                    // child element names become the header row 0.
                    XElement level = a.Descendants().First();
                    IRow zeile = this.holeZeile(zeilennummer);
                    foreach (XElement u in level.Elements())
                    {
                        string wert = u.Name.ToString();
                        _listeFehlendeLabels.Add(wert.ToLower());
                        this.schreibeWertInZelle(zeile, spaltennummer, wert);
                        spaltennummer++;
                    }

                    // Each child of the root becomes one data row, starting at row 1. Its values
                    // go in column by column, with type detection, so for example "3" is written
                    // as a number.
                    foreach (XElement b in a.Elements())
                    {
                        zeilennummer++;
                        spaltennummer = 0;
                        IRow zeileUnten = this.holeZeile(zeilennummer);
                        foreach (XElement c in b.Elements())
                        {
                            this.schreibeWertInZelle(zeileUnten, spaltennummer, c.Value,true);
                            spaltennummer++;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex);
                // Nothing is rethrown, so the label sheet and the file write still run after a
                // failure here.
                _datei.fehler = ex.Message;
            }
        }

        protected void fuegeBeschreibungHinzu()
        {
            // This is created after the data sheet, so it becomes the workbook's second sheet.
            ISheet sheetBeschreibung = this.erstelleDatenblatt(SprachDateien.ladeZeichenKetten("wbFelder"));
            int zeile = 0;
            if (this._klassen != null && this._klassen.Count > 0)
            {
                foreach (Type typ in this._klassen)
                {
                    // Only properties that carry both the dictionary-entry attribute and
                    // DataMember are used; the DataMember name is the field name shown in the
                    // sheet.
                    PropertyInfo[] attribute = typ.GetProperties().Where(
                        eig => Attribute.IsDefined(
                            eig, typeof(WoerterbucheintragAttribute)) && Attribute.IsDefined(eig, typeof(DataMemberAttribute))
                        ).ToArray();

                    foreach (PropertyInfo eig in attribute)
                    {
                        DataMemberAttribute datenElemente = eig.GetCustomAttribute<DataMemberAttribute>(true);
                        if(schreibeZeileBeschreibung(sheetBeschreibung, zeile, datenElemente.Name, Daten.Datenstrukturen.BasisEingabe.erstelleBeschriftung(eig, SprachDateien.ladeZeichenKetten("wbKohlenhydrate"))))
                        {
                            // A field labelled from an attribute is struck from the missing list.
                            // Remove drops only the first match, so a header name that occurs
                            // twice still gets one fallback row below.
                            _listeFehlendeLabels.Remove(datenElemente.Name.ToLower());
                        }
                        zeile++;
                    }
                }
                // Header names that no attribute covered get a row whose label comes from the
                // subclass's ermittleBeschriftung and is then resolved through the language files.
                _listeFehlendeLabels.ForEach(
                    delegate (string x)
                    {
                        schreibeZeileBeschreibung(sheetBeschreibung, zeile, x, SprachDateien.ladeZeichenKetten(this.ermittleBeschriftung(x)));
                        zeile++;
                    }
                );

                sheetBeschreibung.AutoSizeColumn(SPALTEFELDNAMEN);
                sheetBeschreibung.AutoSizeColumn(SPALTEBESCHRIFTUNG);
            }
            else
            {
                this.schreibeWertInZelle(holeZeile(zeile, sheetBeschreibung), SPALTEFELDNAMEN, ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungBeschriftungenNichtVorhanden", new Object[] { _nameDatenblatt }));
                sheetBeschreibung.AutoSizeColumn(SPALTEFELDNAMEN);
            }
        }

        /// <summary>
        /// Writes one label row: the field name in column 0 and the label in column 1, as plain
        /// text. It returns false only if the name cell cannot be obtained.
        /// </summary>
        private bool schreibeZeileBeschreibung(ISheet sheetBeschreibung, int zeile, string feld, string beschriftung)
        {
            bool rueckgabewert = false;
            IRow zeilenausgabe = this.holeZeile(zeile, sheetBeschreibung);
            ICell zelle = this.holeZelle(zeilenausgabe, SPALTEFELDNAMEN);
            if (zelle != null)//ist immer eine fehlende Zeile, aber zelle kann extern vom Standard abweichend gesetzt sein.
            {
                zelle.SetCellValue(feld);
                this.schreibeWertInZelle(zeilenausgabe, SPALTEBESCHRIFTUNG, beschriftung);

                rueckgabewert = true;
            }

            return rueckgabewert;
        }

        protected override bool BereiteExportVor()
        {
            bool rueckgabewert = true;
            if (!System.IO.File.Exists(this._pfadXmlDatei))
            {
                rueckgabewert = false;
            }
            return rueckgabewert;
        }

        protected override void BereiteExportNach()
        {
            // Deletes the source XML once the export has run, so a second export of the same data
            // fails its existence check.
            System.IO.File.Delete(this._pfadXmlDatei);
        }

        protected override void SchreibeDatenNachExcel()
        {
            this.KopiereXMLNachExcel();
            this.fuegeBeschreibungHinzu();
            // Create overwrites any existing file at the chosen path.
            this.schreibeExcelDatei(System.IO.FileMode.Create);
        }
    }
}
