/*
 * Drives a DatumAuswahlTextBox through a MaskedTextProvider built from InputMask. Typed text,
 * pasted text, Space, Backspace and Delete edit the provider instead of the box, and the box then
 * shows the provider's display string. Each edit path follows the same steps: remove the selection
 * from the provider, move to the next editable position, change the provider, and write its
 * display string back with the caret at the new position. The provider is created in the Loaded
 * handler, which also starts watching the Text property so that changes made from outside are fed
 * back into the provider. The input handlers use Provider, so they expect Loaded to have run
 * first.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;

using System;
using System.Windows;
using System.Windows.Input;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class TextBoxMaskierungsVerhalten : ControlVerhalten
    {
        public static readonly DependencyProperty InputMaskeProperty =
                 DependencyProperty.Register(nameof(InputMask),
                                             typeof(string),
                                             typeof(TextBoxMaskierungsVerhalten),
                                             new PropertyMetadata(null));

        public string InputMask
        {
            get { return (string)GetValue(InputMaskeProperty); }
            set { SetValue(InputMaskeProperty, value); }
        }

        /// <summary>
        /// Character shown in unfilled mask positions; copied to the provider when the control
        /// loads.
        /// </summary>
        public static readonly DependencyProperty PromptCharProperty =
                 DependencyProperty.Register(nameof(PromptChar),
                                             typeof(char),
                                             typeof(TextBoxMaskierungsVerhalten),
                                             new PropertyMetadata('_'));

        public char PromptChar
        {
            get { return (char)GetValue(PromptCharProperty); }
            set { SetValue(PromptCharProperty, value); }
        }

        /// <summary>
        /// Null until the control has loaded.
        /// </summary>
        public System.ComponentModel.MaskedTextProvider Provider { get; private set; }

        private void Pasting(object sender, DataObjectPastingEventArgs e)
        {
            // Only string data is inserted. The paste command is cancelled in every case, so the
            // box never pastes by itself.
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                string text = (string)e.DataObject.GetData(typeof(string));
                TreatSelectedText();
                int position = GetNextCharacterPosition(((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
                // InsertAt fails when the text does not fit the mask, and the display then stays
                // as it was.
                if (Provider.InsertAt(text, position))
                {
                    RefreshText(position);
                }
            }

            e.CancelCommand();
        }

        private void UpdateText()
        {
            // Returning when the box already shows the display string ends the cycle that SetText
            // would otherwise start, because writing Text raises TextGeaendert again.
            if (Provider.ToDisplayString().Equals(((DatumAuswahlTextBox)AssociatedObject).Text))
            {
                return;
            }

            // Text that does not fit the mask is kept as it is; otherwise the box shows the
            // formatted version.
            bool succes = Provider.Set(((DatumAuswahlTextBox)AssociatedObject).Text);

            SetText(succes ? Provider.ToDisplayString() : ((DatumAuswahlTextBox)AssociatedObject).Text);

            ((DatumAuswahlTextBox)AssociatedObject).Focus();
        }

        private bool TreatSelectedText()
        {
            int length = ((DatumAuswahlTextBox)AssociatedObject).SelectionLength;
            // Removes the selection from the provider. The end position is inclusive, so a
            // selection starting at 2 with length 3 removes positions 2 to 4. Returns false when
            // there is no provider or no selection.
            return (Provider != null &&
                    length > 0 &&
                    Provider.RemoveAt(((DatumAuswahlTextBox)AssociatedObject).SelectionStart, ((DatumAuswahlTextBox)AssociatedObject).SelectionStart + length - 1));
        }

        private void RefreshText(int position)
        {
            // The selection start is set after the text, so the position refers to the new
            // content.
            SetText(Provider.ToDisplayString());
            ((DatumAuswahlTextBox)AssociatedObject).SelectionStart = position;
        }

        /// <summary>
        /// Blank or null text becomes an empty string.
        /// </summary>
        void SetText(string text)
        {
            ((DatumAuswahlTextBox)AssociatedObject).Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text;
        }

        private int GetNextCharacterPosition(int startPosition)
        {
            // Searches forward from startPosition for a position the user can edit, skipping
            // literals. With mask 00-00, starting at position 2 (the hyphen) it finds 3. If none
            // is found, the start position is kept.
            int position = Provider.FindEditPositionFrom(startPosition, true);
            if (position == -1)
            {
                return startPosition;
            }

            return position;
        }

        private void fuegeTextEin(string text, int startSelektion)
        {
            int position = GetNextCharacterPosition(startSelektion);

            // With Insert toggled on, the character at the position is overwritten; otherwise it
            // is inserted and later characters shift. On success the caret moves one step, then on
            // to the next editable position.
            if (Keyboard.IsKeyToggled(Key.Insert))
            {
                if (Provider.Replace(text, position))
                {
                    position++;
                }
            }
            else
            {
                if (Provider.InsertAt(text, position))
                {
                    position++;
                }
            }
            position = GetNextCharacterPosition(position);
            RefreshText(position);
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject.PreviewTextInput += AssociatedObject_PreviewTextInput;
            AssociatedObject.PreviewKeyDown += AssociatedObject_PreviewKeyDown;
            DataObject.AddPastingHandler(AssociatedObject, Pasting);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            AssociatedObject.PreviewTextInput -= AssociatedObject_PreviewTextInput;
            AssociatedObject.PreviewKeyDown -= AssociatedObject_PreviewKeyDown;
            DataObject.RemovePastingHandler(AssociatedObject, Pasting);
            // Stops watching the Text changes that the Loaded handler registered.
            System.ComponentModel.DependencyPropertyDescriptor descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(System.Windows.Controls.TextBox.TextProperty, typeof(DatumAuswahlTextBox));
            if (descriptor != null)
            {
                descriptor.RemoveValueChanged(AssociatedObject, TextGeaendert);
            }
        }

        private void TextGeaendert(object sender, EventArgs e)
        {
            UpdateText();
        }

        private void AssociatedObject_PreviewKeyDown(object sender,
                                                     KeyEventArgs e)
        {
            // Space is fed to the provider here and marked handled, so the box never inserts it
            // itself.
            if (e.Key == Key.Space)
            {
                TreatSelectedText();
                int position = GetNextCharacterPosition(((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
                if (Provider.InsertAt(" ", position))
                {
                    RefreshText(position);
                }

                e.Handled = true;
            }

            if (e.Key == Key.Back)
            {
                // Backspace removes the selection, or else the character left of the caret; at
                // position 0 nothing is removed.
                if (TreatSelectedText())
                {
                    RefreshText(((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
                }
                else if (((DatumAuswahlTextBox)AssociatedObject).SelectionStart != 0)
                {
                    if (Provider.RemoveAt(((DatumAuswahlTextBox)AssociatedObject).SelectionStart - 1))
                    {
                        RefreshText(((DatumAuswahlTextBox)AssociatedObject).SelectionStart - 1);
                    }
                }

                e.Handled = true;
            }

            if (e.Key == Key.Delete)
            {
                // Delete removes the selection, or else the character at the caret.
                if (TreatSelectedText())
                {
                    RefreshText(((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
                }
                else if (Provider.RemoveAt(((DatumAuswahlTextBox)AssociatedObject).SelectionStart))
                {
                    RefreshText(((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
                }

                e.Handled = true;
            }
        }

        private void AssociatedObject_PreviewTextInput(object sender,
                                                       System.Windows.Input.TextCompositionEventArgs e)
        {
            TreatSelectedText();

            // Tab text is not inserted, but like any other text input it is still marked handled.
            if (e.Text != "\t")
            {
                fuegeTextEin(e.Text,
                             ((DatumAuswahlTextBox)AssociatedObject).SelectionStart);
            }
            e.Handled = true;
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            // The current culture decides how culture-dependent mask characters are shown.
            Provider = new System.ComponentModel.MaskedTextProvider(
                InputMask,
                System.Globalization.CultureInfo.CurrentCulture
            );

            // A null Text is passed as an empty string.
            Provider.Set(((DatumAuswahlTextBox)AssociatedObject).Text == null ? string.Empty : ((DatumAuswahlTextBox)AssociatedObject).Text);

            Provider.PromptChar = PromptChar;

            // Incomplete text that isn't blank is kept as it is. Otherwise the box shows the
            // display string, for example "__-__" for an empty text with mask 00-00 and the
            // default prompt.
            if (!Provider.MaskCompleted && !string.IsNullOrWhiteSpace(((DatumAuswahlTextBox)AssociatedObject).Text))
            {
                ((DatumAuswahlTextBox)AssociatedObject).Text = ((DatumAuswahlTextBox)AssociatedObject).Text;
            }
            else
            {
                ((DatumAuswahlTextBox)AssociatedObject).Text = Provider.ToDisplayString();
            }

            System.ComponentModel.DependencyPropertyDescriptor descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(System.Windows.Controls.TextBox.TextProperty, typeof(DatumAuswahlTextBox));
            if (descriptor != null)
            {
                // Removing before adding stops a repeated Loaded from registering the handler
                // twice.
                descriptor.RemoveValueChanged(AssociatedObject, TextGeaendert);
                descriptor.AddValueChanged(AssociatedObject, TextGeaendert);
            }
        }
    }
}
