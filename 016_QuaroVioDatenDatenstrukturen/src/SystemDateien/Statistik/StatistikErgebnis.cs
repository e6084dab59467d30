/*
 * Loads the statistic results for one category as rows of labelled values and converts them into a
 * DataTable for display. ladeErgebnisse reads dynamic rows from the table named by the parameter
 * list's category. It pairs each column value with the parameter at the same position, so the
 * parameter order sets the column order. The implicit conversion then builds typed columns from
 * the first row: the first column holds text and the rest hold numbers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenzugriff;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik
{
    public class StatistikErgebnis : BasisDaten
    {
        private string _wert;

        public string wert
        {
            get { return _wert; }
            set { _wert = value; }
        }

        private string _beschriftung;

        public string beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }

        public static StatistikErgebnisListeListe ladeErgebnisse(StatistikParameterListe parameter)
        {
            var listeErgebnisse = new StatistikErgebnisListeListe();
            var datenzugriff = new DatenbehaelterDBF<StatistikErgebnisListe, StatistikErgebnis>
            {
                vfpFunktion = "ladestatistikergebnis",
                xmlDatenVertrag = "statdaten",
                tabelle = parameter.kategorie.statistikTabelle
            };

            var lstDynObjErgebnis = datenzugriff.ladeDynamischeListe();
            // Each entry is one result row whose columns are enumerated in the dictionary's order;
            // the i-th value is labelled with the long description of the i-th parameter.
            foreach (IDictionary<string, object> unboundMeldung in lstDynObjErgebnis)
            {
                var ergebnis = new StatistikErgebnisListe();
                var i = 0;
                foreach (var kvp in unboundMeldung)
                {
                    // Columns beyond the parameter count are dropped. For example, with 3
                    // parameters and a row of 5 columns, only the first 3 values are kept. A row
                    // with fewer columns yields a shorter list.
                    if (i >= parameter.Count) break;
                    var statErgebnis = new StatistikErgebnis {beschriftung = parameter[i].bezeichnungLang, wert = kvp.Value.ToString()};
                    i++;
                    ergebnis.Add(statErgebnis);
                }
                listeErgebnisse.Add(ergebnis);
            }
            return listeErgebnisse;
        }
    }

    public class StatistikErgebnisListe : List<StatistikErgebnis>
    {
        private string _beschriftung;

        public string beschriftung
        {
            get { return _beschriftung; }
            set { _beschriftung = value; }
        }
    }

    public class StatistikErgebnisListeListe : List<StatistikErgebnisListe>
    {
        public static implicit operator DataTable(StatistikErgebnisListeListe listeErgebnisse)
        {
            var datenTabelle = new DataTable();
            // An empty result list gives a table with no columns and no rows.
            if (listeErgebnisse.Count > 0)
            {
                var i = 0;
                foreach (var beschriftung in listeErgebnisse[0])
                {
                    var spalte = datenTabelle.Columns.Add("spalte_" + i);
                    spalte.Caption = beschriftung.beschriftung;
                    if (i > 0)
                    {
                        spalte.DataType = Type.GetType("System.Double");
                    }
                    else
                    {
                        spalte.DataType = Type.GetType("System.String");
                    }
                    i++;
                }
                // Every row is read up to the first row's entry count, so all rows need at least
                // that many entries.
                var zeilen = listeErgebnisse.Count;
                var spalten = listeErgebnisse[0].Count;
                for (var z = 0; z < zeilen; z++)
                {
                    var werte = new object[spalten];
                    for (var s = 0; s < spalten; s++)
                    {
                        if (s > 0)
                        {
                            // Values after the first are parsed with the en-GB number format, so
                            // "12.5" becomes 12.5 whatever the machine's culture is.
                            werte[s] = Convert.ToDouble(listeErgebnisse[z][s].wert, new CultureInfo("en-GB"));
                        }
                        else
                        {
                            werte[s] = listeErgebnisse[z][s].wert;
                        }
                    }
                    datenTabelle.Rows.Add(werte);
                }
            }
            return datenTabelle;
        }
    }
}
