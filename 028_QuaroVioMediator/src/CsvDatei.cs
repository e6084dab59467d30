/*
 * Builds a semicolon-separated CSV file column by column in memory. The constructor fixes the
 * columns: for each registered type it collects headings, either from properties carrying
 * CsvUeberschriftAttribute ordered by reihenfolge or, for ArztbriefBlockListe, from a freshly
 * loaded block list. Each fuegeInhaltHinzu call adds one row, routing every passed object to its
 * type's columns and turning each value into text through a converter chosen by the value's
 * runtime type. erstelleCSVDatei then writes the header and all rows to a temporary .csv file and
 * returns its path, so all rows must be added before it is called.
 */
using QuaroVio.Allgemein.AttributKlassen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.FauleKlassen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Arztbrief;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Mediator
{
    public class CsvDatei
    {
        private delegate List<string> UeberschriftenHandler(Type t);
        private delegate Dictionary<string, string> HoleWerteHandler(object objekt);
        private delegate string UmwandlungObjektHandler(object objekt);

        /// <summary>
        /// Column store keyed by registered type, then by heading; each list holds one cell per
        /// row, so list index i is row i.
        /// </summary>
        private Dictionary<Type, Dictionary<string, List<string>>> _csvInhalt;
        /// <summary>
        /// Row count, raised once per fuegeInhaltHinzu call and used as the row loop bound when
        /// writing.
        /// </summary>
        private int _anzahlDS;
        private string _temporaereDatei;
        /// <summary>
        /// Passed on to ArztbriefBlock.umwandlungCSV for each block value.
        /// </summary>
        private bool _fortlaufendeAusgabe;

        /// <summary>
        /// Fixed first column: its name leads the header and its quoted value leads every data row,
        /// ahead of all type columns.
        /// </summary>
        private const string FELDNAMEDUMMYUMLAUTE = "dummyumlaut";
        private const string DUMMYUMLAUTE = "Äöäöä";

        #region Konstruktor
        public CsvDatei(bool fortlaufendeAusgabe, params Type[] klassen)
        {
            _fortlaufendeAusgabe = fortlaufendeAusgabe;

            _csvInhalt = new Dictionary<Type, Dictionary<string, List<string>>>();

            foreach (Type t in klassen)
            {
                UeberschriftenHandler ueberschriften;

                ueberschriften = holeUeberschriften;

                // Add throws ArgumentException if the same type appears twice in klassen.
                _csvInhalt.Add(t, new Dictionary<string, List<string>>());

                if (t == typeof(ArztbriefBlockListe))
                {
                    ueberschriften = holeUeberschriftenArztbriefBlockListe;
                }

                List<string> eigenschaften = ueberschriften(t);

                _csvInhalt[t] = new Dictionary<string, List<string>>();

                // Headings become dictionary keys, so two properties with the same heading share
                // one column.
                eigenschaften.ForEach(x => { _csvInhalt[t][x] = new List<string>(); });

            }
        }

        #endregion

        #region public

        public string erstelleCSVDatei()
        {
            StringBuilder sb = new();

            // The temporary directory comes from the application properties; the resulting path is
            // kept in _temporaereDatei and returned.
            _temporaereDatei = Pfad.TemporaereDatei((string)Application.Current.Properties[AuflistungenAllgemein.eigenschaftenApplication.pfadTemporaer], ".csv");

            sb.Append(FELDNAMEDUMMYUMLAUTE + ";");

            // Header and rows walk _csvInhalt and its key sets in the same way with no change in
            // between, so each cell lands under its heading.
            foreach (KeyValuePair<Type, Dictionary<string, List<string>>> kvpair in _csvInhalt)
            {
                List<string> felder = new List<string>(kvpair.Value.Keys);

                felder.ForEach(x => { sb.Append(x + ";"); });
            }

            sb.AppendLine();

            for (int i = 0; i < _anzahlDS; i++)
            {
                sb.Append("\"" + DUMMYUMLAUTE + "\"" + ";");

                foreach (KeyValuePair<Type, Dictionary<string, List<string>>> kvpair in _csvInhalt)
                {
                    List<string> felder = new List<string>(kvpair.Value.Keys);

                    // Reads cell i of each column; a column holding fewer values than _anzahlDS,
                    // because some row call left out its type, makes the index throw
                    // ArgumentOutOfRangeException.
                    felder.ForEach(x => { sb.Append(kvpair.Value[x][i] + ";"); });
                }

                sb.AppendLine();
            }

            using (StreamWriter sw = new(_temporaereDatei))
            {
                sw.WriteLine(sb.ToString());
            }

            return _temporaereDatei;
        }


        /// <summary>
        /// Adds one row and expects one object per registered type; an object whose exact runtime
        /// type was not registered throws KeyNotFoundException, since lookup uses GetType and not
        /// base types.
        /// </summary>
        public void fuegeInhaltHinzu(params object[] daten)
        {
            _anzahlDS++;

            foreach (object d in daten)
            {
                HoleWerteHandler werteHandler = holeWerte;

                if (d.GetType() == typeof(ArztbriefBlockListe))
                {
                    werteHandler = holeWerteArztbriefBlock;
                }

                Dictionary<string, string> werte = werteHandler(d);

                foreach (KeyValuePair<string, string> wert in werte)
                {
                    _csvInhalt[d.GetType()][wert.Key].Add(wert.Value);
                }
            }

        }

        #endregion

        #region private

        private List<string> holeUeberschriften(Type typ)
        {
            List<string> ergebnis = new();

            // ladeEigenschaften returns only attributed properties, so ueberschrift is never null
            // here.
            IOrderedEnumerable<PropertyInfo> eigenschaften = ladeEigenschaften(typ);

            foreach (PropertyInfo eig in eigenschaften)
            {
                CsvUeberschriftAttribute ueberschrift = eig.GetCustomAttribute<CsvUeberschriftAttribute>();

                ergebnis.Add(ueberschrift.ueberschrift);
            }

            return ergebnis;
        }

        private List<string> holeUeberschriftenArztbriefBlockListe(Type typ)
        {
            // Values in holeWerteArztbriefBlock must use headings from this list; a block heading
            // missing here makes the column lookup in fuegeInhaltHinzu throw.
            ArztbriefBlockListe ergebnisTemp = ArztbriefBlock.ladeListe(false);

            List<string> ergebnis = new();

            ergebnisTemp.ForEach(x =>
            {
                if (!string.IsNullOrEmpty(x.csvUeberschrift))
                {
                    ergebnis.Add(x.csvUeberschrift);
                }
            });

            return ergebnis;
        }

        private Dictionary<string, string> holeWerte(object objekt)
        {
            Dictionary<string, string> ergebnis = new();
            IOrderedEnumerable<PropertyInfo> eigenschaften = ladeEigenschaften(objekt.GetType());

            foreach (PropertyInfo eig in eigenschaften)
            {
                CsvUeberschriftAttribute ueberschrift = eig.GetCustomAttribute<CsvUeberschriftAttribute>();

                object wert = eig.GetValue(objekt);

                UmwandlungObjektHandler umwandlungHandler = umwandlungObjekt;

                // Null becomes an empty, unquoted cell.
                if (wert == null)
                {
                    ergebnis[ueberschrift.ueberschrift] = "";

                    continue;
                }

                // The checks run in sequence and later matches overwrite earlier ones, so a value
                // that is both an AuswahlOption and an IFauleAuswahlOption is converted as the
                // latter.
                Type eigenschaftType = wert.GetType();

                if (eigenschaftType == typeof(DateTime))
                {
                    umwandlungHandler = umwandlungDatum;
                }

                // The second condition is true when the type is AuswahlOption itself.
                if (eigenschaftType.IsSubclassOf(typeof(AuswahlOption))
                    || eigenschaftType.IsAssignableFrom(typeof(AuswahlOption)))
                {
                    umwandlungHandler = umwandlungAuswahlOption;
                }

                if (typeof(IFauleAuswahlOption).IsAssignableFrom(eigenschaftType))
                {
                    umwandlungHandler = umwandlungFauleAuswahlOption;
                }

                if (eigenschaftType == typeof(FuzzyDatum))
                {
                    umwandlungHandler = umwandungFuzzyDatum;
                }

                ergebnis[ueberschrift.ueberschrift] = umwandlungHandler(wert);
            }

            return ergebnis;
        }

        private Dictionary<string, string> holeWerteArztbriefBlock(object objekt)
        {
            Dictionary<string, string> ergebnis = new();

            ((ArztbriefBlockListe)objekt).ForEach(x =>
            {
                // Blocks without a CSV heading are skipped, matching the heading list built in the
                // constructor.
                if (!string.IsNullOrEmpty(x.csvUeberschrift))
                {
                    ergebnis[x.csvUeberschrift] = umwandlungObjekt(x.umwandlungCSV(_fortlaufendeAusgabe));
                }
            });

            return ergebnis;
        }

        private IOrderedEnumerable<PropertyInfo> ladeEigenschaften(Type t)
        {
            // Column order follows ascending reihenfolge; only public properties with
            // CsvUeberschriftAttribute are included.
            var test = from eig in t.GetProperties()
                       where Attribute.IsDefined(eig, typeof(CsvUeberschriftAttribute))
                       orderby eig.GetCustomAttribute<CsvUeberschriftAttribute>().reihenfolge
                       select eig;

            return test;
        }

        private string umwandlungObjekt(object objekt)
        {
            // Doubles every quote character, including „ and “, then wraps the text in quotes; for
            // example ab"c becomes "ab""c".
            string ergebnis = objekt.ToString();

            ergebnis = ergebnis.Replace("\"", "\"\"");
            ergebnis = ergebnis.Replace("„", "„„");
            ergebnis = ergebnis.Replace("“", "““");

            ergebnis = "\"" + ergebnis + "\"";

            return ergebnis;
        }

        private string umwandlungAuswahlOption(object objekt)
        {
            AuswahlOption auswahlObjekt = (AuswahlOption)objekt;
            return umwandlungObjekt(auswahlObjekt.bezeichnungLang);
        }

        private string umwandlungFauleAuswahlOption(object objekt)
        {
            IFauleAuswahlOption auswahlObjekt = (IFauleAuswahlOption)objekt;
            return umwandlungObjekt(auswahlObjekt.erstelleTextWordArztbrief());
        }

        private string umwandungFuzzyDatum(object objekt)
        {
            FuzzyDatum fuzzyObjekt = (FuzzyDatum)objekt;

            // Returned without quoting or escaping, unlike the other converters.
            return (fuzzyObjekt.textAusgabe);
        }

        private string umwandlungDatum(object objektDatum)
        {
            DateTime datum = (DateTime)objektDatum;
            // Uses the short date format of the current culture.
            return umwandlungObjekt(datum.ToShortDateString());
        }
        #endregion
    }
}
