/*
 * Builds a WPF table of unit-definition results by joining XAML text from embedded template
 * resources and parsing it with XamlReader. The constructor loads the group and parameter lists
 * and turns the results into a DataTable with a date column plus one column per parameter. It then
 * builds a two-row header grid and a DataGrid and loads both as one Grid. Each header column takes
 * its width from the DataGrid column of the same index through the shared dtclm_ names. Parameters
 * that belong to a group sit under a shared group heading. _anzahlSpalten and the list of groups
 * already emitted are state shared by the header-building methods.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.IO;
using System.Windows.Markup;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Einheitendef;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition;
using System.Collections.Generic;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using System.Linq;
using System.Text;
using System.Data;
using System.IO.IsolatedStorage;
using System.Reflection;

namespace QuaroVio.Daten.Funktionen.Steuerelemente
{
    public class ContentControlEinheitendefinition : ContentControl
    {
        /// <summary>
        /// Groups whose heading has already been written. It keeps each group to a single heading
        /// while the header is built.
        /// </summary>
        private readonly List<EinheitendefinitionGruppe> _listeVerarbeiteteGruppen;
        /// <summary>
        /// Column count read by the table, column definition and border methods. The table and
        /// header methods set it to parameter count + 1, e.g. 3 parameters give 4.
        /// </summary>
        private int _anzahlSpalten;
        private DataTable _kategorieDatenTabelle;
        private EinheitendefinitionParameterListe _listeParameter;
        private EinheitendefinitionGruppeListe _listeGruppen;
        private EinheitendefinitionListe _kategorieErgebnisse;
        /// <summary>
        /// These templates are read once when the type initialises. The resource names are
        /// compile-time constants, so declaring them further down does no harm.
        /// </summary>
        private static readonly string _vorlageGridInhalt =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGEGRIDINHALT);
        private static readonly string _vorlageDataGrid =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGEDATAGRID);
        private static readonly string _vorlageDataGridTextColumn =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGEDATAGRIDTEXTCOLUMN);
        private static readonly string _vorlageGridColumnDefinitions =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGEGRIDCOLUMNDEFINITIONS);
        private static readonly string _vorlageBorder =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGEBORDER);
        private static readonly string _vorlageTextBlock =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGETEXTBLOCK);
        private static readonly string _vorlageTextBlockText =
            ContentControlEinheitendefinition.ladeVorlageAusDatei(VORLAGETEXTBLOCKTEXT);
        private const string VORLAGEGRIDINHALT = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.GridInhaltStatistik.txt";
        private const string VORLAGEDATAGRID = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.DataGridStatistik.txt";
        private const string VORLAGEDATAGRIDTEXTCOLUMN = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.DataGridTextColumnMitHeader.txt";
        private const string VORLAGEGRIDCOLUMNDEFINITIONS =
            "QuaroVio.Allgemein.Ressourcen.Steuerelemente.GridColumnDefinitionsStatistik.txt";
        private const string VORLAGEBORDER = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.BorderEinheitenUebersicht.txt";
        private const string VORLAGETEXTBLOCK = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.TextBlockEinheitenUebersicht.txt";
        private const string VORLAGETEXTBLOCKTEXT = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.TextBlockTextStatistik.txt";
        private const string STYLESTEUERELEMENT = "StlBasisContentControl";

        private const string RAHMENBREITE = "1";
        private const string KEINRAHMEN = "0";
        private const string NAMESPACESTEUERELEMENTE = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.";
        private const string PRAEFIXSTACKPANEL = "stckpnl";
        private const string PRAEFIXSTACKPANELSPALTE = "stckpnlspalte_";
        /// <summary>
        /// Each header column's width follows the ActualWidth of the named DataGrid column, and
        /// uses 350 until that width is known.
        /// </summary>
        private const string COLUMNDEFINITION =
            "<ColumnDefinition Width=\"{Binding Source={x:Reference {0}}, Path=ActualWidth, FallbackValue=350}\"/>";
        private const string XNAME = "x:Name=\"{0}\"";
        private const string STRINGFORMAT = "zkfrmStatistikBeschriftung";
        private const string BINDINGRESOURCE = "<Binding Source=\"{StaticResource {0}}\" />";
        /// <summary>
        /// The header has two rows. Date and ungrouped cells span both rows, while grouped cells
        /// use the lower row under their group heading.
        /// </summary>
        private const int ANZAHLZEILENUEBERSCHRIFT = 2;
        private const int ANZAHLZUSAETZLICHESPALTEN = 1;

        public DataTable kategorieDatenTabelle
        {
            get { return _kategorieDatenTabelle; }
            set { _kategorieDatenTabelle = value; }
        }

        public EinheitendefinitionParameterListe listeParameter
        {
            get { return _listeParameter; }
            set
            {
                _listeParameter = value;
                // Holds the plain parameter count, or 0 for null. The table and header methods
                // later add one for the date column.
                if (value != null) _anzahlSpalten = _listeParameter.Count;
                else _anzahlSpalten = 0;
            }
        }

        public EinheitendefinitionGruppeListe listeGruppen
        {
            get { return _listeGruppen; }
            set { _listeGruppen = value; }
        }

        public EinheitendefinitionListe kategorieErgebnisse
        {
            get { return _kategorieErgebnisse; }
            set { _kategorieErgebnisse = value; }
        }

        public ContentControlEinheitendefinition(EinheitendefinitionListe lst)
        {
            listeGruppen =
                QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition.EinheitendefinitionGruppe.ladeListe();
            // The parameters and results must be set before wandleInDataTableUm, which reads both.
            listeParameter =
                QuaroVio.Daten.AuswahlOptionen.Klassen.Einheitendefinition.EinheitendefinitionParameter.ladeListe();
            kategorieErgebnisse = lst;
            kategorieDatenTabelle = wandleInDataTableUm();

            Style = SprachDateien.ladeRessource<Style>(STYLESTEUERELEMENT);
            // Created before ladeGridInhalt because the group-heading check reads it. Being
            // readonly, it can only be assigned here.
            _listeVerarbeiteteGruppen = new List<EinheitendefinitionGruppe>();

            Content = ladeGridInhalt();
            DataContext = this;
        }

        private Grid ladeGridInhalt()
        {
            var gridInhalt = new Grid();

            var strXaml = _vorlageGridInhalt;

            var gridUueberschriften = erstelleGridUeberschriften();
            var dataGrid = erstelleInhaltGrid();

            // The grid template gets three values: the header XAML, the DataGrid XAML and an empty
            // string.
            var strGrid = ZeichenkettenErsetzung.ersetzeZeichenkette(strXaml, gridUueberschriften, dataGrid,
                string.Empty);
            var stringReader = new StringReader(strGrid);
            var xmlReader = new XmlTextReader(stringReader);

            // The as cast yields null when the parsed root is not a Grid. Malformed XAML throws
            // from XamlReader.Load.
            return XamlReader.Load(xmlReader) as Grid;
        }

        private string erstelleGridUeberschriften()
        {
            var sb = new StringBuilder();
            // auf jeden Fall Datum einfügen + Anzahl im Listenparameter
            _anzahlSpalten = _listeParameter.Count + ANZAHLZUSAETZLICHESPALTEN;
            // The column definitions are written before any cell, using the count just set.
            sb.AppendLine(erstelleGridSpaltenDefinitionen());
            // The date cell has no group, so it goes to column 0 and spans both header rows.
            // Parameter i goes to column i + 1, e.g. the second parameter to column 2.
            sb.AppendLine(erstelleGridZelle(null, "wbDatum", 0));
            for (var i = 0; i < _listeParameter.Count; i++)
                sb.AppendLine(erstelleGridZelle(_listeParameter[i], i + 1));

            return sb.ToString();
        }

        private string erstelleGridSpaltenDefinitionen()
        {
            var definitionenSb = new StringBuilder();
            for (var i = 0; i < _anzahlSpalten; i++)
                definitionenSb.AppendLine(
                    ZeichenkettenErsetzung.ersetzeZeichenkette(COLUMNDEFINITION, erstelleNameDataGridSpalte(i)));
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageGridColumnDefinitions,
                definitionenSb.ToString());
        }

        private string erstelleGridZelle(EinheitendefinitionParameter parameter, int spalte)
        {
            // A parameter with a null gruppe is laid out like the date cell, across both rows.
            return erstelleGridZelle(parameter.gruppe, parameter.woerterbuchLang, spalte);
        }

        private string erstelleGridZelle(EinheitendefinitionGruppe gruppe, string wbLang, int spalte)
        {
            var sb = new StringBuilder();
            var sbSpaltenUeberschrift = new StringBuilder();

            var anzahlGesamtZeilen = 0;
            var anzahlGesamtSpalten = QuaroVio.Daten.Funktionen.Steuerelemente.ContentControlEinheitendefinition.ANZAHLZUSAETZLICHESPALTEN;
            var anzahlUeberschriftenzeilen = QuaroVio.Daten.Funktionen.Steuerelemente.ContentControlEinheitendefinition.ANZAHLZUSAETZLICHESPALTEN;

            if (gruppe != null)
            { // Zeile muss insgesamt um 1 nach unten verschoben werden und um Gesamtspalten 1 abbauen
                anzahlGesamtZeilen = QuaroVio.Daten.Funktionen.Steuerelemente.ContentControlEinheitendefinition.ANZAHLZUSAETZLICHESPALTEN;
                sbSpaltenUeberschrift.Append(erstelleGridZelleUeberschrift(gruppe, spalte));
            }
            else
            {
                anzahlUeberschriftenzeilen = QuaroVio.Daten.Funktionen.Steuerelemente.ContentControlEinheitendefinition.ANZAHLZEILENUEBERSCHRIFT;
            }

            // For a grouped parameter this gives row 1, row span 1 and column span 1. For an
            // ungrouped one it gives row 0, row span 2 and column span 1. A group heading, when
            // one is due, is appended after the cell.
            sb.Append(erstelleBorderUeberschrift(wbLang, anzahlGesamtZeilen, spalte,
                anzahlUeberschriftenzeilen,
                anzahlGesamtSpalten));
            sb.Append(sbSpaltenUeberschrift.ToString());
            return sb.ToString();
        }

        private string erstelleGridZelleUeberschrift(EinheitendefinitionGruppe gruppe, int spalte)
        {
            // Only the first parameter met for a group writes its heading; later members get an
            // empty string.
            if (_listeVerarbeiteteGruppen.Any(x => x.schluessel == gruppe.schluessel))
                return "";

            _listeVerarbeiteteGruppen.Add(gruppe);

            // The heading spans from this column over as many columns as the group has parameters.
            // It therefore matches the group's columns only when those parameters stand next to
            // each other. Example: A and B in group g at columns 1–2 give one heading at row 0,
            // column 1, span 2.
            var anzahlSpaltenGruppe = _listeParameter.Where(x => x.idGruppe == gruppe.schluessel).ToList().Count;
            return erstelleBorderUeberschrift(gruppe.woerterbuchLang, 0,
                spalte, ANZAHLZUSAETZLICHESPALTEN, anzahlSpaltenGruppe);
        }

        private string erstelleTextBlock(string woerterBuchBeschriftung)
        {
            // An empty dictionary key yields no text block, and erstelleBorderUeberschrift then
            // drops the whole cell.
            if (string.IsNullOrEmpty(woerterBuchBeschriftung)) return string.Empty;

            var strBeschriftung = erstelleBeschriftung(woerterBuchBeschriftung);
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageTextBlock, strBeschriftung);
        }

        private string erstelleBorderUeberschrift(string woerterBuchBeschriftung, int zeile, int spalte,
            int zeilenGesamt, int spaltenGesamt)
        {
            var strTextBlock = erstelleTextBlock(woerterBuchBeschriftung);
            if (string.IsNullOrEmpty(strTextBlock)) return string.Empty;

            var strStackPanelSpaltenbreite = string.Empty;
            // Only the single-column cell of each data column gets the name
            // stckpnlspalte_<column>. Group headings stay unnamed.
            if (HatXNameStyle(zeile, zeilenGesamt, spaltenGesamt))            
                strStackPanelSpaltenbreite = ZeichenkettenErsetzung.ersetzeZeichenkette(XNAME, 
                                                                                        PRAEFIXSTACKPANELSPALTE + 
                                                                                        spalte.ToString());
            
            // The background is appended whether or not a name was set.
            strStackPanelSpaltenbreite += " Background=\"{DynamicResource PinselHintergrundEingabemaske}\"";
            var strRahmenbreite = erstelleRahmenBreite(spalte, zeile, zeilenGesamt,
                spaltenGesamt);
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageBorder, strStackPanelSpaltenbreite,
                strRahmenbreite, zeile, spalte, zeilenGesamt, spaltenGesamt, strTextBlock);
        }

        private bool HatXNameStyle(int zeile, int zeilenGesamt, int spaltenGesamt)
        {
            // Matches a full-height cell (row 0, span 2) or a lower-row cell (row 1, span 1). Both
            // are one column wide, so each data column has at most one such cell.
            return (zeile == 0 && zeilenGesamt == ANZAHLZEILENUEBERSCHRIFT && spaltenGesamt == ANZAHLZUSAETZLICHESPALTEN)
                || (zeile == 1 && zeilenGesamt == ANZAHLZUSAETZLICHESPALTEN && spaltenGesamt == ANZAHLZUSAETZLICHESPALTEN);
        }

        private string erstelleRahmenBreite(int spalte, int zeile, int zeilenGesamt, int spaltenGesamt)
        {
            var strRight = KEINRAHMEN;
            var strBottom = RAHMENBREITE;
            var strLeft = RAHMENBREITE;
            var strTop = KEINRAHMEN;
            // The last column, e.g. column 3 of 4, always gets a right border.
            if (spalte == _anzahlSpalten - ANZAHLZUSAETZLICHESPALTEN)
                strRight = RAHMENBREITE;

            // Cells starting in row 0 get a top border. Those whose span reaches the end also get
            // a right border, e.g. a heading at column 2 with span 2 when there are 4 columns.
            if (zeilenGesamt > 0 && zeile == 0)
            {
                strTop = RAHMENBREITE;
                if (spalte + spaltenGesamt == _anzahlSpalten)
                    strRight = RAHMENBREITE;
            }

            // The order is left, top, right, bottom, matching a WPF Thickness string. A lower-row
            // cell in a middle column gives 1,0,0,1.
            return ZeichenkettenErsetzung.verbindeZeichenketten(",", strLeft, strTop, strRight, strBottom);
        }

        private string erstelleBeschriftung(string woerterBuchBeschriftung)
        {
            var strTextBlock = new StringBuilder();
            var strStringFormat = STRINGFORMAT;

            // The label text comes from a StaticResource binding whose key is the dictionary
            // entry.
            strTextBlock.AppendLine(erstelleBindingQuelle(woerterBuchBeschriftung));

            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageTextBlockText, strStringFormat,
                strTextBlock.ToString());
        }

        private string erstelleInhaltGrid()
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageDataGrid,
                "StyleAuswahlEinheitendefinition", erstelleDataGridInhalt());
        }

        private string erstelleDataGridInhalt()
        {
            var sb = new StringBuilder();
            // The loop runs over the table's columns, so it relies on the table having parameter
            // count + 1 columns.
            for (var i = 0; i < kategorieDatenTabelle.Columns.Count; i++)
            {
                var spalte = kategorieDatenTabelle.Columns[i];
                // Column 0 is the date; later columns shift by one into the parameter list.
                var wbBezeichnung = i == 0 ? "wbDatum" : _listeParameter[i - 1].woerterbuchLang;

                sb.AppendLine(erstelleDataGridSpalte(spalte, erstelleNameDataGridSpalte(i), wbBezeichnung));
            }

            return sb.ToString();
        }

        private string erstelleNameDataGridSpalte(int indexSpalte)
        {
            return "dtclm_" + indexSpalte.ToString();
        }

        private string erstelleDataGridSpalte(DataColumn spalte, string nameSpalte, string wbBezeichnung)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageDataGridTextColumn, nameSpalte,
                spalte.ColumnName, erstelleTextBlock(wbBezeichnung));
        }

        private string erstelleBindingQuelle(string woerterBuchEintrag)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(BINDINGRESOURCE, woerterBuchEintrag);
        }

        public DataTable wandleInDataTableUm()
        {
            var tabelle = new DataTable();
            // Sets the column count before the columns are added, so rows match the parameter
            // list.
            _anzahlSpalten = _listeParameter.Count + ANZAHLZUSAETZLICHESPALTEN;
            fuegeSpeltenHinzu(tabelle);
            // An empty result list gives a table with columns but no rows.
            foreach (var ergebnis in kategorieErgebnisse)
            {
                var rowValues = new object[_anzahlSpalten];
                // ToShortDateString formats the date in the current culture.
                rowValues[0] = ergebnis.datumEinheitendefinition.ToShortDateString();
                for (var index = 1; index < _anzahlSpalten; index++)
                    rowValues[index] =
                        AuswahlOption.holeAuswahlOptionKurz(
                            ergebnis.holeObjekt(_listeParameter[index - 1].bezEigenschaft));
                tabelle.Rows.Add(rowValues);
            }

            return tabelle;
        }

        private void fuegeSpeltenHinzu(DataTable tabelle)
        {
            for (var i = 0; i < _anzahlSpalten; i++)
                tabelle.Columns.Add($"spalte_{i}");
        }

        private static string ladeVorlageAusDatei(string dateiname)
        {
            var strTemp = string.Empty;
            // The named embedded resource must exist in QuaroVio.Allgemein; these reads run in the
            // static initialiser, so a missing resource makes the type fail to initialise.
            using (var s = Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream(dateiname))
            {
                using (var sr = new StreamReader(s))
                {
                    // The whole resource is read as one template string.
                    strTemp = sr.ReadToEnd();
                }
            }

            return strTemp;
        }
    }
}
