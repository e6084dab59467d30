/*
 * Supporting types that let the WPF TextFormatter lay out a plain string in one uniform style.
 * FontRendering holds the font values. CustomTextSource serves the string as a single run and ends
 * the paragraph after it. GenericTextRunProperties and GenericTextParagraphProperties both read
 * from the same FontRendering object, so a property changed after construction shows up in both.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;

namespace QuaroVio.Client.Druck.TextFormatierung
{
    /// <summary>
    /// Schriftangaben eines TextBlocks, mit denen Formatierung.teileTextAuf die Zeilen misst
    /// </summary>
    public class FontRendering
    {
        public FontRendering(double emSize, TextAlignment ausrichtung, TextDecorationCollection dekorationen, Brush textFarbe, Typeface schrift)
        {
            FontSize = emSize;
            TextAlignment = ausrichtung;
            TextDecorations = dekorationen;
            TextColor = textFarbe;
            Typeface = schrift;
        }

        public double FontSize { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextDecorationCollection TextDecorations { get; set; }
        public Brush TextColor { get; set; }
        public Typeface Typeface { get; set; }
    }

    /// <summary>
    /// Textquelle für den TextFormatter: liefert den Text als eine Folge von Zeichen mit den
    /// Schriftangaben aus FontRendering
    /// </summary>
    public class CustomTextSource : TextSource
    {
        public string Text { get; set; }
        public FontRendering FontRendering { get; set; }

        public override TextRun GetTextRun(int textSourceCharacterIndex)
        {
            // Past the end, the formatter gets an end-of-paragraph run of length 1, which stops it
            // from asking for further characters.
            if (textSourceCharacterIndex >= Text.Length)
            {
                return new TextEndOfParagraph(1);
            }
            // Each call returns every remaining character from the requested index, so the whole
            // text forms one run with one set of properties. For example, with Text "abc" and
            // index 1, the run covers "bc".
            return new TextCharacters(Text, textSourceCharacterIndex, Text.Length - textSourceCharacterIndex,
                new GenericTextRunProperties(FontRendering));
        }

        public override TextSpan<CultureSpecificCharacterBufferRange> GetPrecedingText(int textSourceCharacterIndexLimit)
        {
            // The length is clamped to the string, so a limit beyond the end cannot overrun the
            // buffer. For example, a limit of 10 on a 4-character text gives a span of 4.
            CharacterBufferRange bereich = new CharacterBufferRange(Text, 0, Math.Min(textSourceCharacterIndexLimit, Text.Length));
            return new TextSpan<CultureSpecificCharacterBufferRange>(bereich.Length,
                new CultureSpecificCharacterBufferRange(CultureInfo.CurrentUICulture, bereich));
        }

        public override int GetTextEffectCharacterIndexFromTextSourceCharacterIndex(int textSourceCharacterIndex)
        {
            // No text effects shift positions, so the source index and the effect index are the
            // same.
            return textSourceCharacterIndex;
        }
    }

    /// <summary>
    /// Zeicheneigenschaften eines Textlaufs aus FontRendering
    /// </summary>
    public class GenericTextRunProperties : TextRunProperties
    {
        private readonly FontRendering _darstellung;

        public GenericTextRunProperties(FontRendering darstellung)
        {
            _darstellung = darstellung;
        }

        public override Typeface Typeface => _darstellung.Typeface;
        public override double FontRenderingEmSize => _darstellung.FontSize;
        public override double FontHintingEmSize => _darstellung.FontSize;
        public override TextDecorationCollection TextDecorations => _darstellung.TextDecorations;
        public override Brush ForegroundBrush => _darstellung.TextColor;
        /// <summary>
        /// With a null background and no text effects, only the typeface, size, decorations and
        /// foreground come from FontRendering.
        /// </summary>
        public override Brush BackgroundBrush => null;
        public override CultureInfo CultureInfo => CultureInfo.CurrentUICulture;
        public override TextEffectCollection TextEffects => null;
    }

    /// <summary>
    /// Absatzeigenschaften für das Messen der Zeilen: ohne Einzug, Zeilenumbruch nach Wörtern
    /// </summary>
    public class GenericTextParagraphProperties : TextParagraphProperties
    {
        private readonly FontRendering _darstellung;
        private readonly GenericTextRunProperties _zeichen;

        public GenericTextParagraphProperties(FontRendering darstellung)
        {
            _darstellung = darstellung;
            // The run properties are built once and returned as the paragraph default, so no new
            // object is created on each read.
            _zeichen = new GenericTextRunProperties(darstellung);
        }

        public override FlowDirection FlowDirection => FlowDirection.LeftToRight;
        public override TextAlignment TextAlignment => _darstellung.TextAlignment;
        public override double LineHeight => 0;
        /// <summary>
        /// With FirstLineInParagraph false and Indent 0, every measured line starts at the same
        /// left position.
        /// </summary>
        public override bool FirstLineInParagraph => false;
        public override TextRunProperties DefaultTextRunProperties => _zeichen;
        public override TextWrapping TextWrapping => TextWrapping.Wrap;
        public override TextMarkerProperties TextMarkerProperties => null;
        public override double Indent => 0;
    }
}
