/*
 * Builds the DataTable for the Excel list of a freely chosen patient group from a list of master
 * records. It first has Stamm build an empty template table from a fixed field map, then fills
 * that template from the list.
 */
using System.Collections.Generic;
using System.Data;

using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Allgemein.Funktionen.Export {
    public class ExportFreiWaehlbarePatientengruppe {
        public ExportFreiWaehlbarePatientengruppe() { }

        /// <summary>
        /// die Methode erstellt die Datatable welche die Daten enthält welche in die Excelliste geschrieben werden sollen
        /// </summary>
        /// <param name="lstStamm">die Liste welche die Stammdaten der zu exportierenden Patienten enthält</param>
        public DataTable ErstelleDataTable(StammListe lstStamm) {
            // A null or empty list gives null rather than an empty table, so callers must check
            // for null before exporting.
            if (lstStamm == null || lstStamm.Count == 0) {
                return null;
            }

            // Each key is a record field name. The tuple holds the export column name and the
            // dictionary key for that column's caption. For example, "plz" maps to column
            // "spalte_5" with caption key "wbPostleitzahlKurz". The column names run from spalte_0
            // to spalte_13, one for each of the 14 entries. Adding a field means adding an entry
            // here with the next column name.
            var dctNamenSpaltenIndex = new Dictionary<string, System.Tuple<string, string>> 
                                        { { "patnummer", new System.Tuple<string, string>("spalte_0", "wbPatientennummer") } //spalte_0
                                        , { "vorname", new System.Tuple<string, string>("spalte_1", "wbVorname") } //spalte_1
                                        , { "nachname", new System.Tuple<string, string>("spalte_2", "wbNachname") } //spalte_2
                                        , { "geschlechtFaul", new System.Tuple<string, string>("spalte_3", "wbGeschlecht") }
                                        , { "strasse", new System.Tuple<string, string>("spalte_4", "wbStrasse") } //spalte_4
                                        , { "plz", new System.Tuple<string, string>("spalte_5", "wbPostleitzahlKurz") } //spalte_5
                                        , { "ort", new System.Tuple<string, string>("spalte_6", "wbOrt") } //spalte_6
                                        , { "landFaul", new System.Tuple<string, string>("spalte_7", "wbLand") }
                                        , { "geburtsdatum", new System.Tuple<string, string>("spalte_8", "wbGeburtsdatum") }
                                        , { "tel", new System.Tuple<string, string>("spalte_9", "wbTelefon") }
                                        , { "email", new System.Tuple<string, string>("spalte_10", "wbEMail") }
                                        , { "manifestationFuzzyDatum", new System.Tuple<string, string>("spalte_11", "wbManifestation") }
                                        , { "diabetestypFaul", new System.Tuple<string, string>("spalte_12", "wbDiabetestyp") }
                                        , { "kisPatientennummer", new System.Tuple<string, string>("spalte_13", "wbPatientennummerExtern") }
                                        };

            // A fresh Stamm instance is used only to build the template table from the map.
            var dtTemplateStamm = new Stamm().ErstelleTabelleExport(dctNamenSpaltenIndex);
            // The filled table is the result and is returned unchanged.
            var dtExportStamm = lstStamm.WandleStammListeInDataTableUm(dtTemplateStamm);

            return dtExportStamm;
        }
    }
}
