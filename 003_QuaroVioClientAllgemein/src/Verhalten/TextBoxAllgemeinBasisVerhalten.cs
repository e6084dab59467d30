/*
 * Base input filter for a TextBox. Typed characters, Space, Backspace, Delete and Ctrl+X are
 * intercepted in preview events, and the text the box would hold afterwards is computed, checked
 * against a regular expression and a maximum length, and only then written into the box with the
 * caret placed by hand. schreibeNeuenText builds the candidate text and records the inserted
 * length, validiereText runs the checks, and schreibeTextInTextBox writes the result. The fields
 * _laengeEingetragenerText and _positionCursorSoll carry caret data from the first step to the
 * last, so the steps must run in that order. Subclasses supply the regex test, hooks before input
 * and before writing, and extra text rules.
 */
using QuaroVio.Allgemein.Erweiterungen;

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public abstract class TextBoxAllgemeinBasisVerhalten : ControlVerhalten
    {
        /// <summary>
        /// Set when focus arrived while the left mouse button was down; GotMouseCaptureHandler
        /// reads it and clears it.
        /// </summary>
        private bool _hatMausFocusBekommen = false;
        private const int POSCURSORNICHTGESETZT = -1;
        private const int STANDARDLAENGENEUERTEXT = 1;
        /// <summary>
        /// Number of characters the pending edit inserts, added to the caret when writing;
        /// deletions set it to 0.
        /// </summary>
        private int _laengeEingetragenerText = STANDARDLAENGENEUERTEXT;
        protected bool _textAbschneiden = true;
        /// <summary>
        /// Caret position to use instead of the box's current caret when writing;
        /// POSCURSORNICHTGESETZT (-1) means none is set.
        /// </summary>
        protected int _positionCursorSoll = POSCURSORNICHTGESETZT;

        /// <summary>
        /// True by default: each inserted character is tested alone against RegulaererAusdruck;
        /// false tests the whole resulting text.
        /// </summary>
        public static DependencyProperty PruefeEinzelzeichenProperty = DependencyProperty.Register("PruefeEinzelzeichen",
                                                                                                   typeof(bool),
                                                                                                   typeof(TextBoxAllgemeinBasisVerhalten),
                                                                                                   new PropertyMetadata(true));

        public bool PruefeEinzelzeichen
        {
            get { return (bool)GetValue(PruefeEinzelzeichenProperty); }
            set { SetValue(PruefeEinzelzeichenProperty, value); }
        }

        /// <summary>
        /// Empty by default; both regex checks shown accept every input while the pattern is empty.
        /// </summary>
        public static readonly DependencyProperty regulaererAusdruckEigenschaft = DependencyProperty.Register("RegulaererAusdruck",
                                                                                                                          typeof(string),
                                                                                                                          typeof(TextBoxAllgemeinBasisVerhalten),
                                                                                                                          new FrameworkPropertyMetadata(string.Empty,
                                                                                                                                                        FrameworkPropertyMetadataOptions.None,
                                                                                                                                                        beimAendernRegulaererAusdruck));
        public string RegulaererAusdruck
        {
            get { return (string)GetValue(regulaererAusdruckEigenschaft); }
            set { SetValue(regulaererAusdruckEigenschaft, value); }
        }

        /// <summary>
        /// Defaults to true, so matching ignores letter case unless this is switched off.
        /// </summary>
        public static readonly DependencyProperty regulaererAusdruckIgnoriereGrossKleinEigenschaft = DependencyProperty.Register("RegulaererAusdruckIgnoriereGrossKlein",
                                                                                                                          typeof(bool),
                                                                                                                          typeof(TextBoxAllgemeinBasisVerhalten),
                                                                                                                          new FrameworkPropertyMetadata(true,
                                                                                                                                                        FrameworkPropertyMetadataOptions.None));

        public bool RegulaererAusdruckIgnoriereGrossKlein
        {
            get { return (bool)GetValue(regulaererAusdruckIgnoriereGrossKleinEigenschaft); }
            set { SetValue(regulaererAusdruckIgnoriereGrossKleinEigenschaft, value); }
        }

        /// <summary>
        /// 0, the default, means no length limit.
        /// </summary>
        public static readonly DependencyProperty maximaleLaengeEigenschaft = DependencyProperty.Register("MaximaleLaenge",
                                                                                                                          typeof(int),
                                                                                                                          typeof(TextBoxAllgemeinBasisVerhalten),
                                                                                                                          new FrameworkPropertyMetadata(0,
                                                                                                                                                        FrameworkPropertyMetadataOptions.None));

        public int MaximaleLaenge
        {
            get { return (int)GetValue(maximaleLaengeEigenschaft); }
            set { SetValue(maximaleLaengeEigenschaft, value); }
        }

        /// <summary>
        /// Text put into the box when a key edit would leave it empty; null by default.
        /// </summary>
        public static readonly DependencyProperty leererWertEigenschaft = DependencyProperty.Register("LeererWert",
                                                                                                                          typeof(string),
                                                                                                                          typeof(TextBoxAllgemeinBasisVerhalten),
                                                                                                                          new PropertyMetadata(null));
        public string LeererWert
        {
            get { return (string)GetValue(leererWertEigenschaft); }
            set { SetValue(leererWertEigenschaft, value); }
        }

        #region EventHandlerMethoden

        /// <summary>
        /// Handled is always set, so rejected input is dropped and accepted input reaches the box
        /// only through schreibeTextInTextBox. A read-only box takes no input.
        /// </summary>
        private void PreviewTextInputHandler(object sender, TextCompositionEventArgs e)
        {
            bereiteEingabeVor();

            string eingetragenerText = e.Text;
            string textSoll = schreibeNeuenText(eingetragenerText);

            if (!((TextBox)AssociatedObject).IsReadOnly && validiereText(textSoll, eingetragenerText))
            {
                schreibeTextInTextBox(textSoll);
            }

            e.Handled = true;
        }

        private void PreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            var textBox = (TextBox)AssociatedObject;

            bereiteEingabeVor();

            // A read-only box keeps its own key handling: navigation, selection, copying and
            // leaving the field work, and the box itself refuses every edit.
            if (textBox.IsReadOnly)
            {
                return;
            }

            string textSoll = null;

            // Modifier sets are compared exactly, so Ctrl+Shift or Ctrl+Alt reach the default
            // branch and continue like unmodified keys.
            switch (e.KeyboardDevice.Modifiers)
            {
                case ModifierKeys.None:
                    break;
                case ModifierKeys.Control:
                    // Ctrl+A, Ctrl+C and Ctrl+V are left to the box. Ctrl+X copies the selection
                    // and turns its removal into the candidate text. Every other Ctrl combination
                    // is swallowed.
                    switch (e.Key)
                    {
                        case Key.A:
                            break;
                        case Key.C:
                            break;
                        case Key.V:
                            break;
                        case Key.X:
                            Clipboard.SetText(textBox.SelectedText);

                            entferneSelektiertenText(out textSoll);
                            break;
                        default:
                            e.Handled = true;
                            return;
                    }
                    break;
                case ModifierKeys.Alt:
                    // Every key pressed with Alt alone is swallowed.
                    e.Handled = true;
                    return;
                default:
                    break;
            }

            switch (e.Key)
            {
                // Space is inserted here instead of through text input. The candidate is checked
                // against the pattern now and against the length and extra rules at the shared
                // write step below.
                case Key.Space:
                    textSoll = schreibeNeuenText(" ");

                    if (!pruefeEingetragenenText(textSoll, " "))
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
                case Key.Back:
                    // A deletion inserts nothing, so the caret must not advance by an inserted
                    // length when writing.
                    _laengeEingetragenerText = 0;

                    if (!entferneSelektiertenText(out textSoll))
                    {
                        // Without a selection, the character left of the caret is removed. For
                        // example, "abc" with SelectionStart 2 gives "ac" and a target caret of 1.
                        if (textBox.SelectionStart > 0 &&
                           textBox.Text.Length >= textBox.SelectionStart)
                        {
                            textSoll = textBox.Text.Remove(textBox.SelectionStart - 1, 1);
                            _positionCursorSoll = textBox.SelectionStart - 1;
                        }
                    }
                    break;
                case Key.Delete:
                    if (e.KeyboardDevice.Modifiers != ModifierKeys.Control)
                    {
                        _laengeEingetragenerText = 0;

                        if (!entferneSelektiertenText(out textSoll))
                        {
                            // Without a selection, the character right of the caret is removed. At
                            // the end of the text nothing changes and textSoll stays null.
                            if (textBox.Text.Length > textBox.SelectionStart)
                            {
                                textSoll = textBox.Text.Remove(textBox.SelectionStart, 1);
                            }
                        }
                    }
                    break;
                case Key.Return:
                    // With WechselFeldPerEnter off, the key is left untouched. With it on, a box
                    // that does not accept returns swallows Enter here.
                    if (!WechselFeldPerEnter)
                    {
                        return;
                    }

                    if (textBox.AcceptsReturn == false)
                    {
                        e.Handled = true;

                        return;
                    }
                    break;
            }

            // A non-empty candidate must pass the length and extra checks. Either way the key is
            // marked handled so the box does not apply its own edit as well. A null candidate
            // leaves the key to the box.
            if (!string.IsNullOrEmpty(textSoll))
            {
                if (!pruefeNeuenText(textSoll))
                {
                    e.Handled = true;
                    return;
                }

                schreibeTextInTextBox(textSoll);

                e.Handled = true;
            }

            // An edit that empties the box writes LeererWert directly and skips
            // bereiteTextSchreibenVor, the checks and the caret calculation. After Backspace the
            // selection start is moved one step right.
            if (textSoll == string.Empty)
            {
                textBox.Text = LeererWert;

                if (e.Key == Key.Back)
                {
                    textBox.SelectionStart++;
                }

                e.Handled = true;
            }
        }

        private void PreviewLostKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            // Lets subclasses reset their state when focus is about to leave.
            leereEigenschaften();
        }

        private void TextChangedHandler(object sender, TextChangedEventArgs e)
        {
        }

        private void TextBoxGotFocusHandler(object sender, RoutedEventArgs e)
        {
            GotFocusHandler(sender, e);

            if (sender is TextBox tbGotFocus)
            {
                // Focus selects the whole text. If the left button is down, the caret goes to the
                // end and the flag is set, so GotMouseCaptureHandler selects everything again when
                // that click captures the mouse.
                if (tbGotFocus.IsEnabled && !string.IsNullOrEmpty(tbGotFocus.Text))
                {
                    tbGotFocus.Select(0, tbGotFocus.Text.Length);
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                    {
                        _hatMausFocusBekommen = true;
                        tbGotFocus.CaretIndex = tbGotFocus.Text.Length;
                    }
                }
            }
        }

        private void GotMouseCaptureHandler(object sender, MouseEventArgs e)
        {
            if (sender is TextBox tbMouseCapture)
            {
                if (tbMouseCapture.IsEnabled && !string.IsNullOrEmpty(tbMouseCapture.Text))
                {
                    // Only the capture that follows a mouse-driven focus selects everything again.
                    // Clearing the flag lets later clicks place the caret normally.
                    if (_hatMausFocusBekommen)
                    {
                        tbMouseCapture.Select(0, tbMouseCapture.Text.Length);
                        _hatMausFocusBekommen = false;
                    }
                }
            }
        }

        #endregion EventHandlerMethoden

        #region Textverarbeitung

        protected string schreibeNeuenText(string wertEingabe)
        {
            // Clears any caret override and records the inserted length, which
            // schreibeTextInTextBox later adds to the caret.
            _positionCursorSoll = POSCURSORNICHTGESETZT;
            _laengeEingetragenerText = wertEingabe.Length;

            var textBox = (TextBox)AssociatedObject;
            string aktuellerText = textBox.Text;
            int selectionStart = textBox.SelectionStart;
            int selectionLength = textBox.SelectionLength;

            if (aktuellerText.Length < selectionStart)
            {
                // im Silverlight-Verhalten kann es schon mal passieren, dass die
                // SelectionStart größer sind, als die Textlänge.
                selectionStart = aktuellerText.Length;
            }

            if (aktuellerText.Length < (selectionStart + selectionLength))
            {
                // im Silverlight-Verhalten kann es schon mal passieren, dass
                // SelectionStart + SelectionLength größer sind, als die Textlänge.
                selectionLength = aktuellerText.Length - selectionStart;
            }

            // The selection is removed first, then the input is inserted at the caret, clamped to
            // the shortened text. For example, "12" with caret 1 and input "a" gives "1a2", with
            // _laengeEingetragenerText set to 1.
            string neuerText = aktuellerText.Remove(selectionStart, selectionLength);

            int caretIndex = textBox.CaretIndex;

            if (neuerText.Length < caretIndex)
            {
                // im Silverlight-Verhalten kann es schon mal passieren, dass
                // CaretIndex größer ist, als die Textlänge.
                caretIndex = neuerText.Length;
            }

            // If a subclass refuses the insertion, the text with the selection removed is
            // returned.
            if (pruefeZeichenEinfuegen(wertEingabe, neuerText, caretIndex))
            {
                neuerText = neuerText.Insert(caretIndex, wertEingabe);
            }

            // Gives the subclass a final chance to transform the candidate text.
            neuerText = schreibeText(neuerText);

            return neuerText;
        }

        private bool entferneSelektiertenText(out string text)
        {
            var textBox = (TextBox)AssociatedObject;
            int selectionLength = textBox.SelectionLength;
            int selectionStart = textBox.SelectionStart;
            string aktuellerText = textBox.Text;

            // Initialised to null, so a false return yields null and no replacement text.
            text = null;

            // Returns true only for a non-empty selection. This path does not set
            // _positionCursorSoll.
            if (selectionLength > 0)
            {
                if (aktuellerText.Length >= selectionStart &&
                    aktuellerText.Length >= selectionLength)
                {
                    text = aktuellerText.Remove(selectionStart, selectionLength);
                    return true;
                }
            }

            return false;
        }

        protected void schreibeTextInTextBox(string text)
        {
            var textBox = (TextBox)AssociatedObject;

            // The subclass rewrite happens only here, after validation, so the checks saw the text
            // before the rewrite.
            text = bereiteTextSchreibenVor(text);

            // The caret is the override, or else the current caret, plus the inserted length.
            // Continuing the example, caret 1 plus 1 puts it at 2, after the "a". After Backspace
            // on "abc" it is 1 plus 0.
            int caretIndex = textBox.CaretIndex;
            if (_positionCursorSoll != POSCURSORNICHTGESETZT)
            {
                caretIndex = _positionCursorSoll;
            }
            caretIndex += _laengeEingetragenerText;

            ((TextBox)AssociatedObject).Text = text;

            // If the box holds something other than the assigned text, the caret goes after the
            // first occurrence of that text inside it.
            if (textBox.Text != text)
            {
                caretIndex = textBox.Text.IndexOf(text) + text.Length;
            }

            ((TextBox)AssociatedObject).CaretIndex = caretIndex;
        }

        protected bool validiereText(string textSoll,
                                     string eingetragenerText)
        {
            // Runs the pattern check first, then the length and subclass rules; the first failure
            // rejects the input.
            if (!pruefeEingetragenenText(textSoll,
                                         eingetragenerText))
            {
                return false;
            }

            if (!pruefeNeuenText(textSoll))
            {
                return false;
            }

            return true;
        }
        #endregion Textverarbeitung

        #region Prüfung

        protected abstract void bereiteEingabeVor();

        protected abstract string bereiteTextSchreibenVor(string text);

        protected abstract bool pruefeZeichenEinfuegen(string wertEingabe, string eigentlicherText, int caretIndex);

        protected virtual bool pruefeEingetragenenText(string textSoll,
                                                       string eingetragenerText)
        {
            // Example with pattern ^[0-9]$: pasting "12" tests "1" and "2" separately and passes.
            // With PruefeEinzelzeichen false, the whole candidate "12" is tested and fails. In
            // per-character mode, the text already in the box is not tested.
            if (PruefeEinzelzeichen)
            {
                foreach (var einzelZeichen in eingetragenerText.einzelzeichen())
                {
                    if (!pruefeRegulaerenAusdruck(einzelZeichen))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (!pruefeRegulaerenAusdruck(textSoll))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Prüfung

        #region Eigenschaften

        /// <summary>
        /// Hook run on PreviewLostKeyboardFocus; it does nothing by default.
        /// </summary>
        protected virtual void leereEigenschaften()
        {
        }

        private bool pruefeNeuenText(string text)
        {
            if (!pruefeLaenge(text))
            {
                return false;
            }

            return pruefeNeuenTextZusatz(text);
        }

        protected abstract string schreibeText(string text);

        protected abstract bool pruefeNeuenTextZusatz(string text);

        protected abstract bool pruefeRegulaerenAusdruck(string zeichen);

        private bool pruefeLaenge(string text)
        {
            // Example with MaximaleLaenge 5: "12345" passes and "123456" is rejected.
            if (MaximaleLaenge == 0)
            {
                return true;
            }

            return text.Length <= MaximaleLaenge;
        }

        #endregion Eigenschaften

        protected override void OnAttached()
        {
            // AssociatedObject must be a TextBox or a type derived from it, such as RibbonTextBox;
            // otherwise every cast here throws InvalidCastException.
            base.OnAttached();

            // Markieren des geklickten Wortes
            ((TextBox)AssociatedObject).AutoWordSelection = true;

            ((TextBox)AssociatedObject).PreviewTextInput += PreviewTextInputHandler;
            ((TextBox)AssociatedObject).PreviewKeyDown += PreviewKeyDownHandler;
            ((TextBox)AssociatedObject).PreviewLostKeyboardFocus += PreviewLostKeyboardFocusHandler;

            ((TextBox)AssociatedObject).GotFocus += TextBoxGotFocusHandler;
            ((TextBox)AssociatedObject).GotMouseCapture += GotMouseCaptureHandler;

            ((TextBox)AssociatedObject).TextChanged += TextChangedHandler;
        }

        protected override void OnDetaching()
        {
            // Unsubscribes the same handlers that OnAttached added.
            base.OnDetaching();

            ((TextBox)AssociatedObject).PreviewTextInput -= PreviewTextInputHandler;
            ((TextBox)AssociatedObject).PreviewKeyDown -= PreviewKeyDownHandler;
            ((TextBox)AssociatedObject).PreviewLostKeyboardFocus -= PreviewLostKeyboardFocusHandler;

            ((TextBox)AssociatedObject).GotFocus -= TextBoxGotFocusHandler;
            ((TextBox)AssociatedObject).GotMouseCapture -= GotMouseCaptureHandler;

            ((TextBox)AssociatedObject).TextChanged -= TextChangedHandler;
        }

        protected static void beimAendernRegulaererAusdruck(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
