using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Windows;
using System;

namespace QuaroVio.Client.Druck.TextFormatierung
{
    /// <summary>
    /// Klasse – TextFormattierung
    /// 
    /// Beschreibung:   Formattierung von Zeilen, damit Zeilen beim Druck nicht zerstükelt werden.
    /// </summary>
    public class Formatierung
    {
        /// <summary>
        /// Methode um einen Text in Zeilen aufzuteilen, damit eine Zeile nicht zerstükelt wird
        /// </summary>
        /// <param name="txtBlock">TextBlock, Ausgangspunkt zur Aufteilung des Textes in einzelne Zeilen</param>
        /// <param name="steuerElement">Vorlage, in der sich der Textblock befindet.</param>
        /// <returns>Liste von Zeichenketten mit den einzelnen Zeilen als Elementen</returns>
        public static List<string> teileTextAuf(TextBlock txtBlock, UserControl steuerElement)
        {
            // An empty text gives an empty list. Each line keeps every character the formatter
            // counted for it, such as trailing spaces, so joining the lines gives back the whole
            // text.
            List<string> lstZeichenketten = new List<string>();

            int firstChar = 0;
            var text = new CustomTextSource { Text = txtBlock.Text };
            var gLineFormatter = TextFormatter.Create();

            // Lays out the whole control first. Without this, ActualWidth below can still be 0.
            QuaroVio.Allgemein.Erweiterungen.ErweiterungenFrameworkElement.GroesseSetzen(steuerElement);

            double breite = txtBlock.Width;
            // Width is NaN when no fixed width is set; the laid-out width is used instead.
            if (Double.IsNaN(breite))
            {
                breite = txtBlock.ActualWidth;
            }

            var rendering = new  FontRendering(txtBlock.FontSize, txtBlock.TextAlignment, txtBlock.TextDecorations, txtBlock.Foreground,
                                                    new Typeface(txtBlock.FontFamily, txtBlock.FontStyle, txtBlock.FontWeight, txtBlock.FontStretch));

            text.FontRendering = rendering;

            while (firstChar < text.Text.Length)
            {
                using (TextLine line = gLineFormatter.FormatLine(text, firstChar, breite, new GenericTextParagraphProperties(rendering), null))
                {
                    string temp = "";
                    // Guards Substring: if the counted length reaches past the end of the text,
                    // the rest is taken instead. Example: on a 25-character text, lines of 10, 10
                    // and 5 give characters 0–9, 10–19 and 20–24.
                    if (firstChar + line.Length < txtBlock.Text.Length)
                    {
                        temp = txtBlock.Text.Substring(firstChar, line.Length);
                    }
                    else
                    {
                        temp = txtBlock.Text.Substring(firstChar);
                    }
                    lstZeichenketten.Add(temp);
                    // The loop ends once the counted lengths reach the text length.
                    firstChar += line.Length;
                }
            }
            return lstZeichenketten;
        }
    }
}
