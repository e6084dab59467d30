/*
 * Builds a WPF tab for one statistics category by assembling XAML text from embedded templates and
 * parsing it at run time. The constructor stores the category and its data table's column count
 * first, because border widths depend on that count. It also starts with an empty list of handled
 * groups, so each group header is written once. ladeGridInhalt then joins three fragments into the
 * grid template: a data grid with one text column per data-table column, a header grid with one
 * column per parameter plus spanning group headers, and an optional explanations block. Labels are
 * bound to static resources by their dictionary keys, and the category becomes the tab's
 * DataContext.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Statistik;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Statistik;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace QuaroVio.Daten.Funktionen.Steuerelemente
{
    public class TabItemStatistik : TabItem
    {
        /// <summary>
        /// Groups whose header has already been written; it is filled only while the content is
        /// built and makes later parameters of the same group add no second header.
        /// </summary>
        private List<StatistikGruppe> _listeVerarbeiteteGruppen;

        /// <summary>
        /// Column count of the category's data table, taken in the constructor;
        /// erstelleRahmenBreite compares column positions against it to decide which elements get a
        /// right border.
        /// </summary>
        private int _anzahlSpalten;

        private StatistikKategorie _kategorie;

        private const string RAHMENBREITE = "1";

        private const string KEINRAHMEN = "0";

        private const string NAMESPACESTEUERELEMENTE = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.";

        private const string VORLAGEGRIDINHALT = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.GridInhaltStatistik.txt";

        private const string VORLAGEDATAGRID = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.DataGridStatistik.txt";

        private const string VORLAGEDATAGRIDTEXTCOLUMN = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.DataGridTextColumnStatistik.txt";

        private const string VORLAGEGRIDCOLUMNDEFINITIONS = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.GridColumnDefinitionsStatistik.txt";

        private const string VORLAGEBORDER = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.BorderStatistik.txt";

        private const string VORLAGETEXTBLOCKTEXT = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.TextBlockTextStatistik.txt";

        private const string VORLAGECONTENTCONTROLINFO = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.ContentControlInfoStatistik.txt";

        private const string VORLAGEGRIDROWDEFINITIONS = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.GridRowDefinitionsStatistik.txt";

        private const string VORLAGEDOCKPANELERLAEUTERUNG = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.DockPanelErlaeuterungenStatistik.txt";

        private const string VORLAGETEXTBLOCKERLAEUTERUNG = "QuaroVio.Allgemein.Ressourcen.Steuerelemente.TextBlockErlaeuterungStatistik.txt";

        private const string PRAEFIXSTACKPANEL = "stckpnl";

        private const string PRAEFIXSTACKPANELSPALTE = "stckpnlspalte_";

        private const string COLUMNDEFINITION = "<ColumnDefinition Width=\"Auto\"/>";

        private const string ROWDEFINITION = "<RowDefinition Height=\"Auto\"/>";

        private const string DYNAMICRESOURCE = "{DynamicResource {0}}";

        private const string XNAME = "x:Name=\"{0}\"";

        private const string STRINGFORMAT = "zkfrmStatistikBeschriftung";

        private const string STRINGFORMATEINHEIT = "zkfrmStatistikBeschriftungEinheit";

        private const string BINDINGRESOURCE = "<Binding Source=\"{StaticResource {0}}\" />";

        /// <summary>
        /// The templates are read once per type from the QuaroVio.Allgemein assembly; if a resource
        /// name is wrong the stream is null and type initialization fails for every instance.
        /// </summary>
        private static string _vorlageGridInhalt = ladeVorlageAusDatei(VORLAGEGRIDINHALT);

        private static string _vorlageDataGrid = ladeVorlageAusDatei(VORLAGEDATAGRID);

        private static string _vorlageDataGridTextColumn = ladeVorlageAusDatei(VORLAGEDATAGRIDTEXTCOLUMN);

        private static string _vorlageGridColumnDefinitions = ladeVorlageAusDatei(VORLAGEGRIDCOLUMNDEFINITIONS);

        private static string _vorlageGridRowDefinitions = ladeVorlageAusDatei(VORLAGEGRIDROWDEFINITIONS);

        private static string _vorlageBorder = ladeVorlageAusDatei(VORLAGEBORDER);

        private static string _vorlageTextBlockText = ladeVorlageAusDatei(VORLAGETEXTBLOCKTEXT);

        private static string _vorlageContentControlInfo = ladeVorlageAusDatei(VORLAGECONTENTCONTROLINFO);

        private static string _vorlageDockPanelErlaeuterung = ladeVorlageAusDatei(VORLAGEDOCKPANELERLAEUTERUNG);

        private static string _vorlageTextBlockErlaeuterung = ladeVorlageAusDatei(VORLAGETEXTBLOCKERLAEUTERUNG);

        /// <summary>
        /// Setting a new category does not rebuild Content or DataContext; both keep reflecting the
        /// category given to the constructor.
        /// </summary>
        public StatistikKategorie kategorie
        {
            get
            {
                return _kategorie;
            }
            set
            {
                _kategorie = value;
            }
        }

        public TabItemStatistik(StatistikKategorie kategorieStatistik)
        {
            kategorie = kategorieStatistik;
            // kategorieDatenTabelle must be loaded at this point, and the count has to be taken
            // before ladeGridInhalt runs, because the border calculation reads it.
            _anzahlSpalten = kategorie.kategorieDatenTabelle.Columns.Count;
            base.Header = SprachDateien.ladeZeichenKetten(kategorie.woerterbuchLang);
            base.Style = (Style)SprachDateien.ladeRessource<Style>("StlBasisTabItem");
            // Created before the content is built, because erstelleGridZelleUeberschrift records
            // handled groups in it.
            _listeVerarbeiteteGruppen = new List<StatistikGruppe>();
            base.Content = ladeGridInhalt();
            base.DataContext = kategorie;
        }

        private Grid ladeGridInhalt()
        {
            string vorlageGridInhalt = _vorlageGridInhalt;
            string gridDatengrid = erstelleDataGrid();
            string gridInGrid = erstelleGrid();
            string erlaeuterungen = erstelleErlaeuterungen();
            // The fragments are inserted in the order header grid, data grid, explanations,
            // following the slots of the grid template.
            StringReader stringReader = new StringReader(ZeichenkettenErsetzung.ersetzeZeichenkette(vorlageGridInhalt, gridInGrid, gridDatengrid, erlaeuterungen));
            XmlTextReader xmlReader = new XmlTextReader(stringReader);
            // XamlReader.Load turns the assembled text into live objects and throws on malformed
            // XAML, so any template or inserted key that breaks the markup makes the constructor
            // fail.
            object obj = XamlReader.Load(xmlReader);
            // If the parsed root is not a Grid, null is returned and the tab ends up without
            // content.
            return (Grid)(((obj is Grid) ? obj : null));
        }

        private string erstelleDataGrid()
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageDataGrid, "StyleAuswahlStatistik", erstelleDataGridInhalt());
        }

        private string erstelleDataGridInhalt()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // One text column per data-table column, in the table's column order.
            foreach (DataColumn spalte in kategorie.kategorieDatenTabelle.Columns)
            {
                stringBuilder.AppendLine(erstelleDataGridSpalte(spalte));
            }
            return stringBuilder.ToString();
        }

        private string erstelleDataGridSpalte(DataColumn spalte)
        {
            // Each column gets stckpnl plus its column name as well as the plain column name; for
            // example, column Anzahl gives stckpnlAnzahl, so column names must fit into the
            // markup.
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageDataGridTextColumn, "stckpnl" + spalte.ColumnName, spalte.ColumnName);
        }

        private string erstelleGrid()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // One auto-width column per parameter; each parameter's index in listeParameter
            // becomes its grid column.
            stringBuilder.AppendLine(erstelleGridSpaltenDefinitionen(kategorie.listeParameter.Count));
            for (int i = 0; i < kategorie.listeParameter.Count; i++)
            {
                stringBuilder.AppendLine(erstelleGridZelle(kategorie.listeParameter[i], i));
            }
            return stringBuilder.ToString();
        }

        private string erstelleGridSpaltenDefinitionen(int anzahlSpalten)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i <= anzahlSpalten - 1; i++)
            {
                stringBuilder.AppendLine("<ColumnDefinition Width=\"Auto\"/>");
            }
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageGridColumnDefinitions, stringBuilder.ToString());
        }

        private string erstelleGridZeilenDefinitionen(int anzahlZeilen)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i <= anzahlZeilen - 1; i++)
            {
                stringBuilder.AppendLine("<RowDefinition Height=\"Auto\"/>");
            }
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageGridRowDefinitions, stringBuilder.ToString());
        }

        /// <summary>
        /// Without a group, the parameter label sits in row 0 and spans both rows; with a group,
        /// the label moves to row 1 and the group header may occupy row 0 above it. The label
        /// markup is emitted before the header markup.
        /// </summary>
        private string erstelleGridZelle(StatistikParameter parameter, int spalte)
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            int zeile = 0;
            int spaltenGesamt = 1;
            int zeilenGesamt = 1;
            if (parameter.gruppe != null)
            {
                zeile = 1;
                stringBuilder2.Append(erstelleGridZelleUeberschrift(parameter.gruppe, spalte));
            }
            else
            {
                zeilenGesamt = 2;
            }
            stringBuilder.Append(erstelleTextBlock(parameter.woerterbuchLang, parameter.woerterbuchEinheit, zeile, spalte, zeilenGesamt, spaltenGesamt));
            stringBuilder.Append(stringBuilder2.ToString());
            return stringBuilder.ToString();
        }

        private string erstelleGridZelleUeberschrift(StatistikGruppe gruppe, int spalte)
        {
            // Only the first parameter of a group emits the header, matched by schluessel; later
            // members return an empty string.
            if (_listeVerarbeiteteGruppen.Any((StatistikGruppe x) => x.schluessel == gruppe.schluessel))
            {
                return "";
            }
            _listeVerarbeiteteGruppen.Add(gruppe);
            // The header starts at the current column and spans as many columns as there are
            // parameters with this group id, so it lines up only when a group's parameters are
            // listed next to each other. Example: group 5 at columns 2 and 3 gives a header at
            // column 2 spanning 2.
            int spaltenGesamt = (from x in kategorie.listeParameter
                                 where x.idGruppe == gruppe.schluessel
                                 select x).ToList().Count();
            return erstelleTextBlock(gruppe.woerterbuchLang, gruppe.woerterbuchEinheit, 0, spalte, 1, spaltenGesamt);
        }

        private string erstelleTextBlock(string woerterBuchBeschriftung, string woerterBuchEinheit, int zeile, int spalte, int zeilenGesamt, int spaltenGesamt)
        {
            string name = "";
            // Only per-parameter labels are named stckpnlspalte_ plus the column index, in either
            // the ungrouped form (row 0, two rows) or the grouped form (row 1); group headers stay
            // unnamed, so each column gets exactly one named element.
            if (zeile == 0 && zeilenGesamt == 2 && spaltenGesamt == 1 || (zeile == 1 && zeilenGesamt == 1 && spaltenGesamt == 1))
            {
                name = ZeichenkettenErsetzung.ersetzeZeichenkette("x:Name=\"{0}\"", "stckpnlspalte_" + spalte);
            }
            string rahmenbreite = erstelleRahmenBreite(spalte, zeile, zeilenGesamt, spaltenGesamt);
            string beschriftung = erstelleBeschriftung(woerterBuchBeschriftung, woerterBuchEinheit);
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageBorder, name, rahmenbreite, zeile, spalte, zeilenGesamt, spaltenGesamt, beschriftung);
        }

        /// <summary>
        /// Returns a thickness in the order left, top, right, bottom. Left and bottom are always 1,
        /// top is 1 only for elements starting in row 0, and right is 1 only when the element ends
        /// at the last column counted in _anzahlSpalten. Example: with 4 columns, a header at
        /// column 2 spanning 2 gives 1,1,1,1, while a grouped label at column 1 gives 1,0,0,1.
        /// </summary>
        private string erstelleRahmenBreite(int spalte, int zeile, int zeilenGesamt, int spaltenGesamt)
        {
            string rechts = "0";
            string links = "1";
            string unten = "1";
            string oben = "0";
            if (spalte == _anzahlSpalten - 1)
            {
                rechts = "1";
            }
            if (zeilenGesamt > 0 && zeile == 0)
            {
                oben = "1";
                if (spalte + spaltenGesamt == _anzahlSpalten)
                {
                    rechts = "1";
                }
            }
            return ZeichenkettenErsetzung.verbindeZeichenketten(",", links, oben, rechts, unten);
        }

        private string erstelleBeschriftung(string woerterBuchBeschriftung, string woerterbuchEinheit)
        {
            StringBuilder stringBuilder = new StringBuilder();
            string stringFormat = "zkfrmStatistikBeschriftung";
            // With a unit, the unit format key is used and a second binding for the unit follows
            // the label binding, so the text template receives two bindings instead of one.
            if (!string.IsNullOrEmpty(woerterbuchEinheit))
            {
                stringFormat = "zkfrmStatistikBeschriftungEinheit";
            }
            stringBuilder.AppendLine(erstelleBindingQuelle(woerterBuchBeschriftung));
            if (!string.IsNullOrEmpty(woerterbuchEinheit))
            {
                stringBuilder.AppendLine(erstelleBindingQuelle(woerterbuchEinheit));
            }
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageTextBlockText, stringFormat, stringBuilder.ToString());
        }

        private string erstelleBindingQuelle(string woerterBuchEintrag)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette("<Binding Source=\"{StaticResource {0}}\" />", woerterBuchEintrag);
        }

        private string erstelleErlaeuterungen()
        {
            StringBuilder stringBuilder = new StringBuilder();
            StringBuilder stringBuilder2 = new StringBuilder();
            // Only groups that have explanations are used; when there are none, this section is an
            // empty string and its slot in the grid template stays empty.
            StatistikGruppeListe statistikGruppeListe = kategorie.listeParameter.ladeGruppenMitErlaeuterungen();
            if (statistikGruppeListe.Count > 0)
            {
                string vorlageInfo = _vorlageContentControlInfo;
                // The outer grid gets one row per group, and each group's dock panel is placed in
                // the row matching its index i.
                string gruppenZeilenDefinition = erstelleGridZeilenDefinitionen(statistikGruppeListe.Count);
                for (int i = 0; i < statistikGruppeListe.Count; i++)
                {
                    StatistikParameterListe statistikParameterListe = kategorie.listeParameter.ladeParameter(statistikGruppeListe[i]);
                    StringBuilder stringBuilder3 = new StringBuilder();
                    // Inside a group there is one row per parameter, and each explanation text
                    // block is placed in row j.
                    string zeilenDefinition = erstelleGridZeilenDefinitionen(statistikParameterListe.Count);
                    for (int j = 0; j < statistikParameterListe.Count; j++)
                    {
                        stringBuilder3.Append(erstelleErlaeuterungTextBlock(statistikParameterListe[j].woerterbuchLang, statistikParameterListe[j].woerterbuchErlaeuterung, j));
                    }
                    stringBuilder2.AppendLine(erstelleDockPanel(i, statistikGruppeListe[i].woerterbuchUeberschriftErlaeuterung, zeilenDefinition, stringBuilder3.ToString()));
                }
                vorlageInfo = ZeichenkettenErsetzung.ersetzeZeichenkette(vorlageInfo, gruppenZeilenDefinition, stringBuilder2.ToString());
                stringBuilder.AppendLine(vorlageInfo);
            }
            return stringBuilder.ToString();
        }

        private string erstelleDockPanel(int zeile, string woerterbuchUeberschrift, string zeilenDefinition, string textBloeckeErlaeuterungen)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageDockPanelErlaeuterung, zeile.ToString(), woerterbuchUeberschrift, zeilenDefinition, textBloeckeErlaeuterungen);
        }

        private string erstelleErlaeuterungTextBlock(string woerterbuchBeschriftung, string woerterbuchErlaeuterung, int zeile)
        {
            return ZeichenkettenErsetzung.ersetzeZeichenkette(_vorlageTextBlockErlaeuterung, woerterbuchBeschriftung, zeile.ToString(), woerterbuchErlaeuterung);
        }

        private static string ladeVorlageAusDatei(string dateiname)
        {
            string result = "";
            // Reads the whole resource as text with StreamReader's default encoding detection; the
            // name must be the full manifest resource name, including its namespace prefix.
            using (Stream stream = Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream(dateiname))
            {
                using (StreamReader streamReader = new StreamReader(stream))
                {
                    result = streamReader.ReadToEnd();
                }
            }
            return result;
        }
    }
}
