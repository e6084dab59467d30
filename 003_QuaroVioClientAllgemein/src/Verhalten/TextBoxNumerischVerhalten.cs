/*
 * Turns a TextBox into a numeric field. An input format mask such as "999,99" sets the maximum
 * length and the number of decimals, and a mask of only nines sets a digits-only pattern. While
 * typing, the overridden base hooks reject misplaced separators and too many digits, and reformat
 * the text to a fixed number of decimals. On losing focus the value is compared with a normal
 * range and the box is coloured with error brushes, with the earlier background kept in a field
 * for restoring. A bound EinheitParameter supplies range limits and format unless it asks for the
 * format to be ignored.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class TextBoxNumerischVerhalten : TextBoxBasisVerhalten
    {
        /// <summary>
        /// Setting a unit runs parameterEinheitGeaendert, which copies its limits into the range
        /// properties and its format into Eingabeformat.
        /// </summary>
        public static DependencyProperty ParameterEinheitProperty = DependencyProperty.Register("ParameterEinheit", typeof(EinheitParameter),
            typeof(TextBoxNumerischVerhalten), new PropertyMetadata(null, new PropertyChangedCallback(parameterEinheitGeaendert)));

        /// <summary>
        /// An empty default means no format; each change recomputes the digits-only pattern through
        /// beimAendernEingabeformat.
        /// </summary>
        public static readonly DependencyProperty eingabeformatEigenschaft = DependencyProperty.Register(
            "Eingabeformat", typeof(string), typeof(TextBoxBasisVerhalten),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(beimAendernEingabeformat)));
        /// <summary>
        /// When true, the culture's group separator typed in decimal fields is replaced by its
        /// decimal separator.
        /// </summary>
        public static DependencyProperty ErsetzeDezimaltrennzeichenProperty = DependencyProperty.Register("ErsetzeDezimaltrennzeichen", typeof(bool), typeof(TextBoxBasisVerhalten), new PropertyMetadata((true)));
        /// <summary>
        /// 0 means whole numbers; LeseEingabeformat derives the count from the format while it is
        /// still 0.
        /// </summary>
        public static readonly DependencyProperty nachkommastellenEigenschaft = DependencyProperty.Register("Nachkommastellen", typeof(int), typeof(TextBoxBasisVerhalten), new FrameworkPropertyMetadata(0));
        /// <summary>
        /// The -1 default disables the bound, since pruefeNormalbereich applies only limits above
        /// zero; a limit of exactly 0 is ignored as well.
        /// </summary>
        public static readonly DependencyProperty _normalbereichUntergrenze = DependencyProperty.Register(
            "NormalbereichUntergrenze", typeof(double), typeof(TextBoxBasisVerhalten), new PropertyMetadata(-1.0d));

        public static readonly DependencyProperty _normalbereichObergrenze = DependencyProperty.RegisterAttached("NormalbereichObergrenze", typeof(double), typeof(TextBoxBasisVerhalten), new PropertyMetadata(-1.0d));

        /// <summary>
        /// The default keine switches the range check off entirely.
        /// </summary>
        public static readonly DependencyProperty _ueberpruefungNormalbereich = DependencyProperty.RegisterAttached("UeberpruefungNormalbereich", typeof(AuflistungenVerlauf.ueberpruefungNormalbereich), typeof(TextBoxBasisVerhalten),
            new PropertyMetadata(AuflistungenVerlauf.ueberpruefungNormalbereich.keine));

        /// <summary>
        /// Background shown before the error brush was applied; it is restored once the value is
        /// back in range.
        /// </summary>
        Brush _hintergrundFarbeVorher;

        public EinheitParameter ParameterEinheit
        {
            get { return (EinheitParameter)GetValue(ParameterEinheitProperty); }
            set { SetValue(ParameterEinheitProperty, value); }
        }
        public string Eingabeformat
        {
            get { return (string)GetValue(eingabeformatEigenschaft); }
            set { SetValue(eingabeformatEigenschaft, value); }
        }
        public bool ErsetzeDezimaltrennzeichen
        {
            get { return (bool)GetValue(ErsetzeDezimaltrennzeichenProperty); }
            set { SetValue(ErsetzeDezimaltrennzeichenProperty, value); }
        }
        public int Nachkommastellen
        {
            get { return (int)GetValue(nachkommastellenEigenschaft); }
            set { SetValue(nachkommastellenEigenschaft, value); }
        }
        public double NormalbereichUntergrenze
        {
            get { return (double)GetValue(_normalbereichUntergrenze); }
            set { SetValue(_normalbereichUntergrenze, value); }
        }
        public double NormalbereichObergrenze
        {
            get { return (double)GetValue(_normalbereichObergrenze); }
            set { SetValue(_normalbereichObergrenze, value); }
        }
        public AuflistungenVerlauf.ueberpruefungNormalbereich UeberpruefungNormalbereich
        {
            get { return (AuflistungenVerlauf.ueberpruefungNormalbereich)GetValue(_ueberpruefungNormalbereich); }
            set { SetValue(_ueberpruefungNormalbereich, value); }
        }

        /// <summary>
        /// Runs the base handler first and then checks the final text against the normal range;
        /// subscribed in OnAttached.
        /// </summary>
        private void LostFocusHandler(object sender, RoutedEventArgs e)
        {
            base.LostFocusHandler(sender, e);

            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                pruefeNormalbereichUndSetzeHintergrundfarbe(txt.Text);
            }
        }
        /// <summary>
        /// Empty text, text that does not parse under the current culture, and mode keine all leave
        /// the colours untouched.
        /// </summary>
        private void pruefeNormalbereichUndSetzeHintergrundfarbe(string text)
        {
            if (String.IsNullOrEmpty(text))
            { return; }
            double textAlsNumerisch;
            if (!Double.TryParse(text, out textAlsNumerisch))
            { return; }

            if (UeberpruefungNormalbereich.Equals(AuflistungenVerlauf.ueberpruefungNormalbereich.keine))
            { return; }

            SolidColorBrush bad_overlay = SprachDateien.ladeRessource<SolidColorBrush>("PinselHintergrundWertFalsch");
            // Brushes are compared by reference. The background is remembered only while it is not
            // the error brush, so a second out-of-range value keeps the original for restoring.
            if (((TextBox)this.AssociatedObject).Background as SolidColorBrush != bad_overlay)
            {
                _hintergrundFarbeVorher = ((TextBox)this.AssociatedObject).Background;
            }

            string zkRessource;
            if (pruefeNormalbereich(text, textAlsNumerisch))
            {
                ((TextBox)this.AssociatedObject).Background = _hintergrundFarbeVorher;
                zkRessource = "PinselVordergrund";
            }
            else
            {
                ((TextBox)this.AssociatedObject).Background = bad_overlay;
                zkRessource = "PinselVordergrundWertFalsch";
            }

            var brushAusRessource = SprachDateien.ladeRessource<SolidColorBrush>(zkRessource);
            ((TextBox)base.AssociatedObject).Foreground = brushAusRessource;
        }
        /// <summary>
        /// Text equal to LeererWert, or whose number prints as LeererWert, always counts as in
        /// range. Example with limits 3.5 and 8 under mode beide: 2 and 9 fail and 5 passes; under
        /// untergrenze, 9 passes.
        /// </summary>
        private bool pruefeNormalbereich(string text, double textNumerisch)
        {
            bool normalBereich = true;
            if (text.Equals(LeererWert) || textNumerisch.ToString().Equals(LeererWert))
            { return true; }
            // beide checks both bounds, obergrenze only the upper one and untergrenze only the lower one.
            // Any other mode leaves the value valid.
            switch (UeberpruefungNormalbereich)
            {
                case AuflistungenVerlauf.ueberpruefungNormalbereich.beide:
                    if ((NormalbereichUntergrenze > 0.0d) && textNumerisch < NormalbereichUntergrenze)
                    { normalBereich = false; }
                    if ((NormalbereichObergrenze > 0.0d) && textNumerisch > NormalbereichObergrenze)
                    { normalBereich = false; }
                    break;
                case AuflistungenVerlauf.ueberpruefungNormalbereich.obergrenze:
                    if ((NormalbereichObergrenze > 0.0d) && textNumerisch > NormalbereichObergrenze)
                    { normalBereich = false; }
                    break;
                case AuflistungenVerlauf.ueberpruefungNormalbereich.untergrenze:
                    if ((NormalbereichUntergrenze > 0.0d) && textNumerisch < NormalbereichUntergrenze)
                    { normalBereich = false; }
                    break;
            }
            return normalBereich;
        }

        /// <summary>
        /// Skipped entirely when the pattern has no comma and no decimals are set. Otherwise more
        /// than one separator of either kind fails, as in "1,2.3" with two, before the digit counts
        /// are checked.
        /// </summary>
        private bool pruefeGleitkommazahl(string text)
        {
            if (!RegulaererAusdruck.Contains(",") && Nachkommastellen <= 0)
            { return true; }

            if (ErweiterungZeichenkette.zaehleVorkommen(text, ',') + ErweiterungZeichenkette.zaehleVorkommen(text, '.') > 1)
            { return false; }

            if (!pruefeAnzahlStellenVorKomma(text))
            { return false; }
            if (!pruefeAnzahlNachkommastellen(text))
            { return false; }
            return true;
        }

        /// <summary>
        /// The integer part may hold MaximaleLaenge − Nachkommastellen − 1 characters. With length
        /// 6 and 2 decimals that is 3: "123,45" passes, while "1234,5" and "1234" fail, the latter
        /// because text without a separator counts in full.
        /// </summary>
        private bool pruefeAnzahlStellenVorKomma(string text)
        {
            if (Nachkommastellen == 0)
            { return true; }
            int positionDezimaltrennzeichen = holePositionDezimaltrennzeichen(text, out var bezDezimaltrennzeichen);

            int anzahlVorKomma = text.Length;
            if (positionDezimaltrennzeichen >= 0)
            { anzahlVorKomma = text.Substring(0, positionDezimaltrennzeichen).Length; }

            int positionDezimaltrennzeichenMaximal = this.MaximaleLaenge - this.Nachkommastellen - 1;

            return anzahlVorKomma <= positionDezimaltrennzeichenMaximal;
        }
        private bool pruefeAnzahlNachkommastellen(string text)
        {
            if (Nachkommastellen == 0)
            { return true; }
            int positionDezimaltrennzeichen = holePositionDezimaltrennzeichen(text, out var bezDezimaltrennzeichen);

            if (positionDezimaltrennzeichen == -1)
            { return true; }

            // The substring starts at the separator and is one shorter than the rest of the text,
            // so its length equals the digits after the separator: "12,345" gives 3, which fails
            // for 2 decimals.
            int anzahlNachKomma = text.Substring(positionDezimaltrennzeichen, (text.Length - 1) - positionDezimaltrennzeichen).Length;
            if (anzahlNachKomma > Nachkommastellen)
            { return false; }

            return true;
        }
        /// <summary>
        /// Only comma and dot count, whatever the culture.
        /// </summary>
        private bool istDezimaltrennzeichen(string zk)
        {
            return ((zk == ",")
                    ||
                    (zk == "."));
        }
        /// <summary>
        /// True only when the pattern equals the "regZiffern" resource; an empty pattern is never
        /// numeric.
        /// </summary>
        private bool istRegulaererAusdruckNumerisch()
        {
            bool ergebnis = false;
            if (String.IsNullOrEmpty(RegulaererAusdruck))
            { return false; }
            string pruefRegulaererAusdruck = SprachDateien.ladeRessource<string>("regZiffern");
            if (RegulaererAusdruck.Equals(pruefRegulaererAusdruck))
            { return true; }
            return ergebnis;
        }

        /// <summary>
        /// A comma wins over a dot: only text without any comma is searched for a dot, so "1.234,5"
        /// gives 5 with ",". Returns -1 when neither is present.
        /// </summary>
        protected int holePositionDezimaltrennzeichen(string text, out string bezDezimaltrennzeichen)
        {
            bezDezimaltrennzeichen = ",";
            int positionDezimaltrennzeichen = text.IndexOf(bezDezimaltrennzeichen);
            if (positionDezimaltrennzeichen == -1)
            {
                bezDezimaltrennzeichen = ".";
                positionDezimaltrennzeichen = text.IndexOf(bezDezimaltrennzeichen);
            }
            return positionDezimaltrennzeichen;
        }

        /// <summary>
        /// A format made entirely of "9" characters, such as "999", sets the digits-only pattern;
        /// any other format leaves RegulaererAusdruck as it is.
        /// </summary>
        private void legeRegulaerenAusdruckFest()
        {
            if (!String.IsNullOrEmpty(Eingabeformat))
            {
                bool alleSindNeunen = true;
                foreach (var zeichen in ErweiterungZeichenkette.einzelzeichen(Eingabeformat))
                {
                    if (!zeichen.Equals("9"))
                    {
                        alleSindNeunen = false;
                        break;
                    }
                }

                if (alleSindNeunen)
                {
                    RegulaererAusdruck = SprachDateien.ladeZeichenKetten("regZiffern");
                }
            }
        }

        /// <summary>
        /// The steps run in order. A separator is inserted at the integer limit, surplus decimals
        /// are cut when _textAbschneiden is set, and the text is reformatted to exactly
        /// Nachkommastellen decimals. Finally a lone separator is turned into a leading zero.
        /// Whole-number fields pass through unchanged.
        /// </summary>
        private string schreibeTextDezimalzahlen(string text)
        {
            if (Nachkommastellen == 0)
            { return text; }

            int leerstelleVorKomma = MaximaleLaenge - this.Nachkommastellen - 1;
            int caretAusText = ((TextBox)base.AssociatedObject).CaretIndex;

            int positionDezimaltrennzeichen = holePositionDezimaltrennzeichen(text, out var bezDezimaltrennzeichen);

            // Once the caret reaches the integer part's limit without a separator, the culture's
            // decimal separator goes in before the last character. With a limit of 3, "1234"
            // becomes "123.4" (or "123,4" under a comma culture) and the caret moves one place further.
            if ((caretAusText >= leerstelleVorKomma) && (positionDezimaltrennzeichen == -1))
            {
                int offset = 1;
                bezDezimaltrennzeichen = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                text = text.Substring(0, text.Length - 1) + bezDezimaltrennzeichen + text.Substring(text.Length - (1), offset);
                this._positionCursorSoll = caretAusText + offset;
            }

            // Uses the separator position found before the insertion above, so a separator
            // inserted in this call does not lead to truncation. Example with 2 decimals: "12,345"
            // is cut at 2 + 1 + 2 to "12,34".
            if ((this.Nachkommastellen > 0) && (positionDezimaltrennzeichen >= 0) && (_textAbschneiden))
            {
                if (text.Length > positionDezimaltrennzeichen + bezDezimaltrennzeichen.Length + this.Nachkommastellen)
                {
                    text = text.Remove(positionDezimaltrennzeichen + bezDezimaltrennzeichen.Length + this.Nachkommastellen);
                }
            }

            // Text that parses under the current culture is rewritten with exactly
            // Nachkommastellen decimals; 2 turns "12,3" into "12,30" in a comma culture.
            // Unparsable text stays as typed.
            if (Double.TryParse(text, out double zalDoubl))
            {
                text = zalDoubl.ToString(string.Format("F{0}", this.Nachkommastellen));
            }

            // Reached because a lone separator does not parse above; the cursor target 1 sits
            // between the zero and the separator.
            if (text == bezDezimaltrennzeichen)
            {
                text = "0" + bezDezimaltrennzeichen;
                _positionCursorSoll = 1;
            }
            return text;
        }

        /// <summary>
        /// Does nothing without a format or when the unit ignores it. MaximaleLaenge becomes the
        /// format length when it is 0 or larger than it, and an unset decimal count is read from
        /// the format.
        /// </summary>
        public void LeseEingabeformat()
        {
            if (String.IsNullOrEmpty(Eingabeformat))
            { return; }

            if ((ParameterEinheit != null) && ParameterEinheit.eingabgeformatIgnorieren)
            { return; }

            if (this.MaximaleLaenge == 0)
            { this.MaximaleLaenge = Eingabeformat.Length; }
            if (this.MaximaleLaenge > Eingabeformat.Length)
            { this.MaximaleLaenge = Eingabeformat.Length; }

            if (this.Nachkommastellen == 0)
            {
                int positionDezimaltrennzeichen = holePositionDezimaltrennzeichen(Eingabeformat, out var bezDezimaltrennzeichen);

                if (positionDezimaltrennzeichen == -1)
                {
                    this.Nachkommastellen = 0;
                    return;
                }

                // Counts the characters after the separator: "999,99" has length 6 and its
                // separator at 3, giving 6 − 3 − 1 = 2.
                this.Nachkommastellen = Eingabeformat.Substring(positionDezimaltrennzeichen, (Eingabeformat.Length - positionDezimaltrennzeichen - 1)).Length;
            }
        }
        /// <summary>
        /// The associated object must be a TextBox, otherwise the cast throws; OnDetaching removes
        /// the handler again.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();

            ((TextBox)base.AssociatedObject).LostFocus += LostFocusHandler;
        }

        override protected void OnDetaching()
        {
            base.OnDetaching();

            ((TextBox)base.AssociatedObject).LostFocus -= LostFocusHandler;
        }

        protected override bool pruefeNeuenTextZusatz(string text)
        {
            if (!pruefeGleitkommazahl(text))
            { return false; }

            return true;
        }
        /// <summary>
        /// For a digits-only pattern the text first goes through the integer round trip of
        /// Umrechner; the decimal formatting is applied in every case.
        /// </summary>
        protected override string schreibeText(string text)
        {
            if (istRegulaererAusdruckNumerisch())
            {
                text = QuaroVio.Allgemein.Funktionen.Umrechner.intToString(QuaroVio.Allgemein.Funktionen.Umrechner.stringToInt(text), true);
            }
            return schreibeTextDezimalzahlen(text);
        }
        /// <summary>
        /// Format-derived length and decimals are refreshed here, not when Eingabeformat changes.
        /// </summary>
        protected override void bereiteEingabeVor()
        {
            LeseEingabeformat();
        }

        /// <summary>
        /// Applies only to fields with a comma pattern or decimals. In a comma culture the group
        /// separator is ".", so "3.5" becomes "3,5".
        /// </summary>
        protected override string bereiteTextSchreibenVor(string text)
        {
            if (this.ErsetzeDezimaltrennzeichen == true)
            {
                if ((this.RegulaererAusdruck.Contains(",")) || (this.Nachkommastellen > 0))
                {
                    string zeichnungKomma = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string zeichnungPunkt = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
                    text = text.Replace(zeichnungPunkt, zeichnungKomma);
                }
            }
            return text;
        }
        /// <summary>
        /// Blocks typing a separator directly in front of an existing one: in "12,5" with the caret
        /// at 2, a "." is rejected. At the end of the text any separator passes this check.
        /// </summary>
        protected override bool pruefeZeichenEinfuegen(string wertEingabe, string eigentlicherText, int caretIndex)
        {
            bool ok = true;
            if (this.istDezimaltrennzeichen(wertEingabe))
            {
                if (eigentlicherText.Length > caretIndex)
                {
                    string txt = eigentlicherText.Substring(caretIndex, 1);
                    if (this.istDezimaltrennzeichen(txt))
                    {
                        ok = false;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// True only when the unit says to ignore the input format.
        /// </summary>
        protected override bool pruefeRegulaerenAusdruckVorab(string zeichen)
        {
            if ((ParameterEinheit != null) && ParameterEinheit.eingabgeformatIgnorieren)
            { return true; }
            return false;
        }
        /// <summary>
        /// A null new value changes nothing. The limits are always copied. The format is taken only
        /// when not ignored, and an empty or blank one falls back to the
        /// "zkfrmEinheitEingabeformat" string.
        /// </summary>
        private static void parameterEinheitGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxNumerischVerhalten instanz = d as TextBoxNumerischVerhalten;
            if ((instanz != null) && (e.NewValue != null))
            {
                instanz.ParameterEinheit = e.NewValue as EinheitParameter;
                instanz.NormalbereichObergrenze = instanz.ParameterEinheit.obergrenze;
                instanz.NormalbereichUntergrenze = instanz.ParameterEinheit.untergrenze;
                if ((instanz.ParameterEinheit != null) && instanz.ParameterEinheit.eingabgeformatIgnorieren)
                { return; }
                instanz.Eingabeformat = instanz.ParameterEinheit.formatEingabe;
                if (string.IsNullOrWhiteSpace(instanz.ParameterEinheit.formatEingabe))
                {
                    instanz.Eingabeformat = SprachDateien.ladeZeichenKetten("zkfrmEinheitEingabeformat");
                }
            }
        }

        /// <summary>
        /// Only the digits-only pattern is recomputed here.
        /// </summary>
        protected static void beimAendernEingabeformat(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxNumerischVerhalten instanz = d as TextBoxNumerischVerhalten;
            if (instanz != null)
            {
                instanz.legeRegulaerenAusdruckFest();
            }
        }
    }
}
