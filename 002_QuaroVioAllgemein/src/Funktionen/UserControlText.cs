/*
 * Turns the visible content of a WPF UserControl into plain text, laid out as if the control's
 * full width were 80 monospaced characters. The public leseTextAus records the control width,
 * resets the shared builder and walks the visual tree recursively through the private leseTextAus.
 * Grid and UniformGrid panels are read row by row and cell by cell. Leaf elements go through
 * leseTextAusElement, which cuts or pads each TextBlock's text to its share of the width and to
 * its alignment. Margins and vertical StackPanels add line breaks, and empty cells or Hidden
 * elements become blank text of their width. All helpers write into the same static builder and
 * read the same static width fields, so those values only hold during one call of the public
 * method.
 */
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen.Ausgaben;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace QuaroVio.Allgemein.Funktionen
{
    public static class UserControlText
    {
        #region Felder...

        /// <summary>
        /// Width in DIP of the control being read. It is set at the start of each public call and
        /// is the divisor for every element's character share.
        /// </summary>
        private static double breiteUserControl = 0;
        /// <summary>
        /// DIP that one character stands for. For example, a control 800 wide gives 800 / 80 = 10.
        /// holeLeerzeichenMargin converts margins into spaces with this value.
        /// </summary>
        private static double breiteZeichen = 0;

        /// <summary>
        /// Output of the current read. Every helper appends to it; the public method replaces it
        /// before the walk and clears it afterwards.
        /// </summary>
        private static StringBuilder sbErgebnis = new StringBuilder();

        /// <summary>
        /// An element as wide as the whole control gets this many characters, and narrower ones get
        /// a proportional share.
        /// </summary>
        private const int MAXZEICHENPROZEILE = 80;

        // Abstände unter 15 DIP zählen nicht für einen Zeilenumbruch
        private const double MARGINFUERUMBRUCH = 15;
        private const double MINDESTBREITEMARGIN = 0;

        #endregion Felder...

        #region Methoden...

        /// <summary>
        /// Returns an empty string when the control is null, or its Content is null or not a
        /// DependencyObject. Widths come from ActualWidth, so the control must already have been
        /// laid out; at width 0, berechneAnzahlZeichen falls back to each text's own length.
        /// </summary>
        public static string leseTextAus( UserControl userControl )
        {
            string strText = string.Empty;

            if ( userControl != null )
            {
                var rootControl = userControl.Content as DependencyObject;

                if ( rootControl != null )
                {
                    breiteUserControl = userControl.ActualWidth;
                    breiteZeichen = breiteUserControl / MAXZEICHENPROZEILE;
                    sbErgebnis = new StringBuilder();

                    // The control itself is passed as the parent of its content, and the
                    // DataContext is handed down unchanged through every recursive call.
                    leseTextAus( rootControl, userControl, userControl.DataContext );

                    strText = sbErgebnis.ToString();
                    sbErgebnis.Clear();

                    strText = RegulaereAusdruecke.enferneLeerzeichenZeilenende( strText );
                }
            }

            return strText;
        }

        #region private...

        /// <summary>
        /// Each Auto column is fixed to its current ActualWidth while the grid is read, and then
        /// every column gets its earlier GridLength back. The reading steps change content and call
        /// UpdateLayout (holeBreiteElement briefly empties a TextBlock, for example), and without
        /// the fix Auto columns would resize and change the widths used for each cell.
        /// </summary>
        private static void leseGridAus( Grid tmpGrid , object datenKontext , DependencyObject elternObjekt )
        {
            var spaltenbreitenVorher = tmpGrid.ColumnDefinitions.Select( x => x.Width ).ToList();

            foreach ( ColumnDefinition colDef in tmpGrid.ColumnDefinitions )
            {
                if ( colDef.Width.IsAuto )
                {
                    colDef.Width = new GridLength( colDef.ActualWidth );
                }
            }

            // Rows and columns are the definition counts, so a Grid without RowDefinitions arrives
            // with 0 rows.
            leseBasisGridAus( tmpGrid , datenKontext , tmpGrid.RowDefinitions.Count , tmpGrid.ColumnDefinitions.Count , elternObjekt );

            for ( int intI = 0 ; intI < spaltenbreitenVorher.Count ; intI++ )
            {
                tmpGrid.ColumnDefinitions[intI].Width = spaltenbreitenVorher[intI];
            }
        }

        /// <summary>
        /// Rows and Columns are 0 when not set, which sends the UniformGrid down the row-less path
        /// of leseBasisGridAus.
        /// </summary>
        private static void leseUniformGridAus( UniformGrid tmpGrid , object datenKontext , DependencyObject elternObjekt )
        {
            leseBasisGridAus( tmpGrid , datenKontext , tmpGrid.Rows , tmpGrid.Columns , elternObjekt );
        }

        /// <summary>
        /// Shared reader for both grid kinds. The panel's Width is pinned to its ActualWidth during
        /// the read, and the earlier Width is put back on both exit paths. An empty panel writes
        /// nothing, not even breaks for its bottom margin.
        /// </summary>
        private static void leseBasisGridAus( Panel tmpGrid , object datenKontext , int anzahlZeilen , int anzahlSpalten , DependencyObject elternObjekt )
        {
            double breiteVorher = tmpGrid.Width;
            tmpGrid.Width = tmpGrid.ActualWidth;
            tmpGrid.UpdateLayout();

            int anzahlElemente = tmpGrid.Children.Count;

            if ( anzahlElemente == 0 )
            {
                tmpGrid.Width = breiteVorher;
                return;
            }

            // Without rows, children that fit in one row are read as cells of row 0 by their
            // attached column. Otherwise they are read in child order, with a break after every
            // anzahlSpalten children: 5 children in 2 columns get breaks after the 2nd and 4th.
            // With 0 columns, no breaks are written.
            if ( anzahlZeilen < 1 )
            {
                if ( anzahlElemente <= anzahlSpalten )
                {
                    leseGridZeilenAus( tmpGrid , datenKontext , 0 , anzahlSpalten );
                }
                else
                {
                    for ( int intI = 0 ; intI < anzahlElemente ; intI++ )
                    {
                        leseTextAus( tmpGrid.Children[intI] , tmpGrid , datenKontext );

                        if ( anzahlSpalten > 0 && ( intI + 1 ) % anzahlSpalten == 0 )
                        {
                            fuegeZeilenumbruchHinzu();
                        }
                    }
                }
            }
            else
            {
                // Rows are separated by one break each, and the last row gets none here; the break
                // after the panel is decided by macheZeilenumbruchUnterhalb below.
                for ( int intI = 0 ; intI < anzahlZeilen ; intI++ )
                {
                    leseGridZeilenAus( tmpGrid , datenKontext , intI , anzahlSpalten );

                    if ( intI < anzahlZeilen - 1 )
                    {
                        fuegeZeilenumbruchHinzu();
                    }
                }
            }

            // Breaks below a grid are written here, because leseTextAus returns straight after
            // handing a Grid or UniformGrid to these readers.
            macheZeilenumbruchUnterhalb( tmpGrid , elternObjekt );
            tmpGrid.Width = breiteVorher;
        }

        /// <summary>
        /// With no columns, only column 0 of the row is read; children without a Grid.Column value
        /// sit there.
        /// </summary>
        private static void leseGridZeilenAus( Panel tmpPanel , object datenKontext , int zeile , int anzahlSpalten )
        {
            if ( anzahlSpalten == 0 )
            {
                leseGridZellenAus( tmpPanel , datenKontext , zeile , 0 );
            }
            else
            {
                for ( int intI = 0 ; intI < anzahlSpalten ; intI++ )
                {
                    leseGridZellenAus( tmpPanel , datenKontext , zeile , intI );
                }
            }
        }

        /// <summary>
        /// Reads, in child order, every child whose attached Grid.Row and Grid.Column match the
        /// cell. An empty cell still yields a blank TextBlock as wide as its column, so later cells
        /// in the row keep their horizontal position. Several children in one cell are all written,
        /// and this is only reported through Testausgabe.
        /// </summary>
        private static void leseGridZellenAus( Panel tmpPanel , object datenKontext , int zeile , int spalte )
        {
            var gridElemente = tmpPanel.Children.Cast<UIElement>().Where( x => Grid.GetColumn( x ) == spalte && Grid.GetRow( x ) == zeile );
            int anzahlElemente = 0;

            foreach ( var zeichnungsObjekt in gridElemente.ToList() )
            {
                leseTextAus( zeichnungsObjekt , tmpPanel , datenKontext );
                anzahlElemente++;
            }

            if ( anzahlElemente == 0 )
            {
                double platzhalterbreite = 0;
                Grid tmpGrid = tmpPanel as Grid;

                if ( tmpGrid != null )
                {
                    // A Grid without column definitions is read as one column as wide as the Grid.
                    platzhalterbreite = spalte < tmpGrid.ColumnDefinitions.Count ? tmpGrid.ColumnDefinitions[spalte].ActualWidth : tmpGrid.ActualWidth;
                }
                else
                {
                    Testausgabe.schreibeZeile_mimeren( "leseGridZellenAus" , "Nicht behandeltes Panel." );
                }

                // The placeholder's text is empty, so leseTextAusElement turns it into spaces
                // padded to the column's character share.
                sbErgebnis.Append( leseTextAusElement( erstellePlatzhalter( platzhalterbreite ) , tmpPanel ) );
            }
            else if ( anzahlElemente > 1 )
            {
                Testausgabe.schreibeZeile_mimeren( "leseGridZellenAus" ,
                                              "Achtung, mehr als ein Element in Spalte " + spalte.ToString() + ", Zeile " + zeile.ToString()
                                              + "." );
            }
        }

        /// <summary>
        /// Appends only Environment.NewLine. Every line break in the output goes through this
        /// method.
        /// </summary>
        private static void fuegeZeilenumbruchHinzu()
        {
            sbErgebnis.AppendLine( "" );
        }

        /// <summary>
        /// Top-margin breaks are written before the element's own text, one per full 15 DIP.
        /// </summary>
        private static void macheZeilenumbruchOberhalb( DependencyObject objekt )
        {
            macheZeilenumbrueche( holeAnzahlZeilenumbrueche( objekt , false ) );
        }

        /// <summary>
        /// Writes one break per full 15 DIP of bottom margin, then one more when the element sits
        /// in a vertical StackPanel, so vertically stacked items land on separate lines. An
        /// ItemsControl that has items gets no extra break.
        /// </summary>
        private static void macheZeilenumbruchUnterhalb( DependencyObject objekt , DependencyObject elternObjekt )
        {
            macheZeilenumbrueche( holeAnzahlZeilenumbrueche( objekt , true ) );

            if ( zeilenumbruchErforderlich( objekt , elternObjekt ) )
            {
                ItemsControl tmpItemsControl = objekt as ItemsControl;

                if ( tmpItemsControl != null && !zeilenumbruchItemsControl( tmpItemsControl ) )
                {
                    return;
                }

                fuegeZeilenumbruchHinzu();
            }
        }

        private static bool zeilenumbruchItemsControl( ItemsControl tmpItemsControl )
        {
            // Zeilenumbruch nach dem letzten Eintrag nicht erforderlich

            if ( tmpItemsControl.HasItems )
            {
                return false;
            }

            return true;
        }

        private static void macheZeilenumbrueche( int anzahlUmbrueche )
        {
            for ( int intUmbruch = 0 ; intUmbruch < anzahlUmbrueche ; intUmbruch++ )
            {
                fuegeZeilenumbruchHinzu();
            }
        }

        /// <summary>
        /// Returns true only for a FrameworkElement whose given parent is a vertical StackPanel.
        /// Each of the following gives false: a null parent, a logical Parent that is set and
        /// differs from the given (visual) parent, a Grid or UniformGrid parent, a horizontal
        /// StackPanel, or any other parent.
        /// </summary>
        private static bool zeilenumbruchErforderlich( DependencyObject objekt , DependencyObject elternObjekt )
        {
            if ( objekt != null )
            {
                FrameworkElement tmpElement = objekt as FrameworkElement;

                if ( tmpElement != null )
                {
                    if ( elternObjekt == null )
                    {
                        Testausgabe.schreibeZeile_mimeren( "zeilenumbruchErforderlich - kein Elternobjekt" , objekt );

                        return false;
                    }

                    if ( tmpElement.Parent != null && tmpElement.Parent != elternObjekt )
                    {
                        Testausgabe.schreibeZeile_mimeren( "zeilenumbruchErforderlich - ungleiche Eltern" ,
                                                      tmpElement.Parent?.ToString() + " - " + elternObjekt );

                        return false;
                    }

                    StackPanel tmpStackPanel = elternObjekt as StackPanel;

                    if ( tmpStackPanel != null )
                    {
                        return tmpStackPanel.Orientation == Orientation.Vertical;
                    }

                    if ( elternObjekt is Grid || elternObjekt is UniformGrid )
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Converts the top or bottom margin into a break count by truncating division by 15. A
        /// margin of 40 gives 2, and 14 gives 0. A null object or a non-FrameworkElement gives 0.
        /// </summary>
        private static int holeAnzahlZeilenumbrueche( DependencyObject objekt , bool abstandUnten )
        {
            int anzahlZeilenumbrueche = 0;

            if ( objekt != null )
            {
                FrameworkElement tmpElement = objekt as FrameworkElement;

                if ( tmpElement != null )
                {
                    double margin = 0;

                    if ( abstandUnten )
                    {
                        margin = tmpElement.Margin.Bottom;
                    }
                    else
                    {
                        margin = tmpElement.Margin.Top;
                    }

                    anzahlZeilenumbrueche = (int)( margin / MARGINFUERUMBRUCH );
                }
            }

            return anzahlZeilenumbrueche;
        }

        /// <summary>
        /// Recursive walk over the visual tree. A Hidden element keeps its space as blank text as
        /// wide as the element, but its children are not read and it gets no bottom breaks. A
        /// Collapsed element produces nothing. Leaves are formatted as text, Grid and UniformGrid
        /// go to the grid readers, and any other element has its visual children read in order,
        /// followed by its own bottom breaks.
        /// </summary>
        private static void leseTextAus( DependencyObject objekt , DependencyObject elternObjekt , object datenKontext )
        {
            if ( objekt == null )
            {
                return;
            }

            FrameworkElement fweElement = objekt as FrameworkElement;

            if ( fweElement != null )
            {
                switch ( fweElement.Visibility )
                {
                    case Visibility.Visible:
                        break;

                    case Visibility.Hidden:
                        macheZeilenumbruchOberhalb( objekt );
                        // The element itself is passed as the parent here, so a Hidden horizontal
                        // StackPanel yields a single space (length 0 plus 1).
                        sbErgebnis.Append( leseTextAusElement( erstellePlatzhalter( holeBreiteElement( fweElement ) ) , objekt ) );

                        return;

                    case Visibility.Collapsed:

                        Testausgabe.schreibeZeile_mimeren( "leseTextAus - Collapsed" , objekt );

                        // Collapsed ist zulässig

                        return;

                    default:
                        break;
                }
            }

            macheZeilenumbruchOberhalb( objekt );

            int anzahlKinder = VisualTreeHelper.GetChildrenCount( objekt );

            if ( anzahlKinder == 0 )
            {
                // A leaf that is not a TextBlock has empty text, but it can still be padded with
                // spaces by its alignment, and its margins still add breaks.
                sbErgebnis.Append( leseTextAusElement( objekt , elternObjekt ) );
                macheZeilenumbruchUnterhalb( objekt , elternObjekt );

                return;
            }

            // Problem von VisualTreeHelper mit bspw. DataGrid
            // - Wird zwar immer mit 0 geliefert, aber wenn es Einträge gibt, dann fehlen die auch
            // Der Fehler tritt auf, wenn ein Child geholt werden soll.
            // Wenn man sich also die einzelnen Children holt, kommt es hier zu einer Exception.

            if ( objekt is Panel )
            {
                Grid tmpGrid = objekt as Grid;

                if ( tmpGrid != null )
                {
                    leseGridAus( tmpGrid , datenKontext , elternObjekt );

                    return;
                }
                else
                {
                    UniformGrid tmpUniformGrid = objekt as UniformGrid;

                    if ( tmpUniformGrid != null )
                    {
                        leseUniformGridAus( tmpUniformGrid , datenKontext , elternObjekt );

                        return;
                    }
                }
            }

            for ( int intI = 0 ; intI < anzahlKinder ; intI++ )
            {
                DependencyObject childCastVisual = VisualTreeHelper.GetChild( objekt , intI );

                leseTextAus( childCastVisual , objekt , datenKontext );
            }

            macheZeilenumbruchUnterhalb( objekt , elternObjekt );
        }

        /// <summary>
        /// Formats one leaf's text for its slot. Line feeds are removed, and berechneAnzahlZeichen
        /// gives the slot's character count. Longer text is cut to that count; shorter text gets
        /// margin spaces and padding according to the alignment chosen by
        /// holeAusrichtungHorizontal.
        /// </summary>
        private static string leseTextAusElement( DependencyObject objekt , DependencyObject elternObjekt )
        {
            string text = holeText( objekt );

            FrameworkElement element = objekt as FrameworkElement;

            if ( element == null )
            {
                Testausgabe.schreibeZeile_mimeren( "UserControlText.leseTextAusElement - kein FrameworkElement" , objekt );

                // Only TextBlocks yield text in holeText, so a non-FrameworkElement always returns
                // an empty string here.
                return text;
            }

            // Only LF characters are removed, so a CR stays in the text and counts toward its
            // length.
            text = entferneUmbrueche( text );

            HorizontalAlignment ausrichtungHorizontal = holeAusrichtungHorizontal( element );

            int anzahlZeichen = berechneAnzahlZeichen( element , elternObjekt , text );

            if ( text.Length > anzahlZeichen )
            {
                // A share that truncates to 0 still shows the first character, so non-empty text
                // never disappears entirely.
                if ( anzahlZeichen == 0 && text.Length > 0 )
                {
                    anzahlZeichen = 1;
                }

                text = text.Substring( 0 , anzahlZeichen );
            }
            else
            {
                switch ( ausrichtungHorizontal )
                {
                    case HorizontalAlignment.Left:

                        // Margin spaces go in front, then the text is padded on the right. With a
                        // share of 10, text "abc", a left margin of 25 and 10 DIP per character,
                        // the result is two spaces, "abc", then five spaces.
                        text = holeLeerzeichenMargin( element.Margin.Left , text , anzahlZeichen ) + text;
                        text = text.PadRight( anzahlZeichen );

                        break;

                    case HorizontalAlignment.Center:

                        // Margin spaces are only used when the text plus both margins fit in the
                        // share. Either way, the remaining room is then split with the smaller
                        // half on the left.
                        string marginLeerzeichenLinks = holeLeerzeichenMargin( element.Margin.Left , text , anzahlZeichen );
                        string marginLeerzeichenRechts = holeLeerzeichenMargin( element.Margin.Right , text , anzahlZeichen );
                        string marginLeerzeichen = marginLeerzeichenLinks + marginLeerzeichenRechts;

                        if ( marginLeerzeichen.Length > 0 )
                        {
                            if ( text.Length + marginLeerzeichen.Length <= anzahlZeichen )
                            {
                                text = marginLeerzeichenLinks + text + marginLeerzeichenRechts;
                            }
                            else
                            {
                                Testausgabe.schreibeZeile_mimeren( "UserControlText.leseTextAusElement - HorizontalAlignment.Center mit Margin" ,
                                                              "'" + text + "' (" + text.Length.ToString() + ")" );
                                Testausgabe.schreibeZeile_mimeren( "UserControlText.leseTextAusElement - marginLeerzeichenLinks" ,
                                                              marginLeerzeichenLinks.Length );
                                Testausgabe.schreibeZeile_mimeren( "UserControlText.leseTextAusElement - marginLeerzeichenRechts" ,
                                                              marginLeerzeichenRechts.Length );
                            }
                        }

                        // With a share of 10 and text "abc", 3.5 is left over. PadLeft to
                        // floor(6.5) = 6 adds 3 spaces on the left, and PadRight to ceiling(3.5 +
                        // 6) = 10 adds 4 on the right.
                        double ueberstehendeZeichen = (double)( anzahlZeichen - text.Length ) / 2;

                        text = text.PadLeft( (int)( Math.Floor( ueberstehendeZeichen + text.Length ) ) );
                        text = text.PadRight( (int)( Math.Ceiling( ueberstehendeZeichen + text.Length ) ) );

                        break;

                    case HorizontalAlignment.Right:

                        // For right alignment, margin spaces go after the text and the padding
                        // goes on the left.
                        text += holeLeerzeichenMargin( element.Margin.Right , text , anzahlZeichen );
                        text = text.PadLeft( anzahlZeichen );

                        break;

                    case HorizontalAlignment.Stretch:

                        // Stretch leaves the text unpadded, so this slot comes out shorter than
                        // its share.
                        Testausgabe.schreibeZeile_mimeren( "UserControlText.leseTextAusElement - HorizontalAlignment.Stretch" , text );

                        break;

                    default:
                        break;
                }
            }

            return text;
        }

        private static string entferneUmbrueche( string text )
        {
            return text.Replace( "\n" , "" );
        }

        /// <summary>
        /// A positive margin up to one character width gives 1 space, and a larger one gives the
        /// truncated quotient: 25 DIP at 10 per character gives 2. Text is not changed inside the
        /// loop, so the length test adds either all the spaces or none; text that already fills its
        /// share gets no margin spaces.
        /// </summary>
        private static string holeLeerzeichenMargin( double margin , string text , int anzahlZeichen )
        {
            string result = "";
            if ( margin <= 0 )
            {
                return result;
            }

            int anzahlLeerzeichen = 1;

            if ( margin > breiteZeichen )
            {
                anzahlLeerzeichen = (int)( margin / breiteZeichen );
            }

            for ( int intI = 0 ; intI < anzahlLeerzeichen && text.Length < anzahlZeichen ; intI++ )
            {
                result += " ";
            }

            return result;
        }

        /// <summary>
        /// Measures the slot an element occupies, margins included. A TextBlock is briefly set to
        /// Stretch with empty text and laid out, so the result is the width available to it rather
        /// than the width of its current text; its alignment and text are then restored. A Grid
        /// sums its column widths. Other elements keep their ActualWidth.
        /// </summary>
        private static double holeBreiteElement( FrameworkElement element )
        {
            double breiteElement = element.ActualWidth;

            TextBlock tmpCasted = element as TextBlock;

            if ( tmpCasted != null )
            {
                string tmpText = tmpCasted.Text;
                HorizontalAlignment horizontalAlignment = element.HorizontalAlignment;

                tmpCasted.HorizontalAlignment = HorizontalAlignment.Stretch;

                tmpCasted.Text = "";
                tmpCasted.UpdateLayout();

                breiteElement = tmpCasted.ActualWidth;

                tmpCasted.HorizontalAlignment = horizontalAlignment;
                tmpCasted.Text = tmpText;
            }
            else
            {
                Grid gridCasted = element as Grid;

                if ( gridCasted != null )
                {
                    gridCasted.HorizontalAlignment = HorizontalAlignment.Stretch;
                    gridCasted.UpdateLayout();

                    breiteElement = 0;

                    foreach ( ColumnDefinition colDef in gridCasted.ColumnDefinitions )
                    {
                        breiteElement += colDef.ActualWidth;
                    }
                }
                else
                {
                    Testausgabe.schreibeZeile_mimeren( "UserControlText.holeBreiteElement - unbekanntes Element" , element );
                }
            }

            breiteElement += element.Margin.Left + element.Margin.Right;

            return breiteElement;
        }

        /// <summary>
        /// Uses the element's HorizontalAlignment, except that a Stretch TextBlock takes its
        /// alignment from its TextAlignment.
        /// </summary>
        private static HorizontalAlignment holeAusrichtungHorizontal( FrameworkElement element )
        {
            HorizontalAlignment ausrichtungHorizontal = element.HorizontalAlignment;

            TextBlock tmpCasted = element as TextBlock;

            if ( tmpCasted != null )
            {
                TextAlignment ausrichtungText = tmpCasted.TextAlignment;

                if ( ausrichtungHorizontal.Equals( HorizontalAlignment.Stretch ) )
                {
                    // Left (0) and Justify (3) match Left and Stretch by number. Right and Center
                    // are numbered differently and are mapped by name.
                    ausrichtungHorizontal = ausrichtungText == TextAlignment.Right ? HorizontalAlignment.Right
                                          : ausrichtungText == TextAlignment.Center ? HorizontalAlignment.Center
                                          : (HorizontalAlignment)ausrichtungText;
                }
            }
            else
            {
                Testausgabe.schreibeZeile_mimeren( "UserControlText.holeAusrichtungHorizontal - unbekanntes Objekt" , element );
            }

            return ausrichtungHorizontal;
        }

        /// <summary>
        /// Only TextBlock text is read, after a layout update. Any other element gives an empty
        /// string.
        /// </summary>
        private static string holeText( DependencyObject objekt )
        {
            string text = "";

            TextBlock tmpCasted = objekt as TextBlock;

            if ( tmpCasted != null )
            {
                tmpCasted.UpdateLayout();

                text = tmpCasted.Text;
            }
            else
            {
                Testausgabe.schreibeZeile_mimeren( "UserControlText.holeText - unbekanntes Objekt" , objekt );
            }

            return text;
        }

        /// <summary>
        /// Inside a horizontal StackPanel, the count is the text length plus one, which leaves one
        /// space between neighbours. Otherwise it is the element's share of the control width times
        /// 80, rounded to 5 decimals and then truncated: 200 of 800 DIP gives 0.25 × 80 = 20. The
        /// rounding keeps a quotient such as 19.9999999 from being cut to 19.
        /// </summary>
        private static int berechneAnzahlZeichen( FrameworkElement element , DependencyObject elternObjekt , string text )
        {
            StackPanel tmpCasted = elternObjekt as StackPanel;

            if ( tmpCasted != null && tmpCasted.Orientation == Orientation.Horizontal )
            {
                return text.Length + 1;
            }

            // Without a measured control width there is no share, so the text keeps its length.
            if ( breiteUserControl <= 0 )
            {
                return text.Length;
            }

            double anteilBreite = holeBreiteElement( element ) / breiteUserControl;

            return (int)Math.Round( MAXZEICHENPROZEILE * anteilBreite , 5 );
        }

        /// <summary>
        /// Empty TextBlock with a fixed width, used for empty grid cells and Hidden elements.
        /// GroesseSetzen is applied before the TextBlock is measured.
        /// </summary>
        private static TextBlock erstellePlatzhalter( double breite )
        {
            TextBlock tmpTextBlock = new TextBlock() { Width = breite };

            tmpTextBlock.GroesseSetzen();

            return tmpTextBlock;
        }

        #endregion private...

        #endregion Methoden...
    }
}
