/*
 * Behavior that inserts text into a TextBox whenever the HinzugefuegterText property changes. The
 * text goes at the caret or over the selection the box had when it last lost keyboard focus. Caret
 * and selection are captured in PreviewLostKeyboardFocus, so text set while focus is elsewhere
 * still lands where the user left off. The inserted text is cut to the room left under MaxLength,
 * and the caret moves behind it.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class MemoBoxVerhalten : ControlVerhalten
    {
        public static readonly DependencyProperty HinzugefuegterTextEigenschaft = DependencyProperty.Register("HinzugefuegterText", typeof(string), typeof(MemoBoxVerhalten),
                                                                                                               new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.None,
                                                                                                                 new PropertyChangedCallback(BeimAendernHinzugefuegterText))
                                                                                                               );

        /// <summary>
        /// The callback fires only when the value changes, so setting the same text twice in a row
        /// inserts it once.
        /// </summary>
        public string HinzugefuegterText
        {
            get { return (string)GetValue(HinzugefuegterTextEigenschaft); }
            set { SetValue(HinzugefuegterTextEigenschaft, value); }
        }

        /// <summary>
        /// Caret and selection captured on losing keyboard focus; fuegeNeuenTextHinzu restores them
        /// before inserting.
        /// </summary>
        private int _positionCarret;
        private int _startSelektierterText;
        private int _anzahlZeichenSelektiert;

        private void fuegeNeuenTextHinzu(string neuerText)
        {
            // Null, empty or whitespace-only values insert nothing.
            if (string.IsNullOrWhiteSpace(neuerText))
            {
                return;
            }

            TextBox memoBox = (TextBox)AssociatedObject;

            // With no selection, text at the start of a non-empty box gets a trailing line break
            // and text at the end gets a leading one; text in the middle is inserted as is.
            if (_anzahlZeichenSelektiert == 0)
            {
                if (_positionCarret == 0 && memoBox.Text.Length > 0)
                {
                    neuerText += Environment.NewLine;
                }

                if (_positionCarret > 0 && _positionCarret == memoBox.Text.Length)
                {
                    neuerText = Environment.NewLine + neuerText;
                }
            }

            // Restores the saved caret and selection, since focus may have moved elsewhere
            // meanwhile.
            memoBox.CaretIndex = _positionCarret;
            memoBox.Select(_startSelektierterText, _anzahlZeichenSelektiert);

            int caret = memoBox.CaretIndex;

            // Room left is MaxLength minus current length plus selected length, because the
            // selection gets replaced. Example: MaxLength 10, 8 characters, 2 selected gives 4.
            // MaxLength 0 means no limit, so the whole text fits.
            int maxZeichenAnzahlZuAnzeigen = memoBox.MaxLength > 0 ? memoBox.MaxLength - memoBox.Text.Length + memoBox.SelectionLength : neuerText.Length;
            string kuerzererText = neuerText.Length > maxZeichenAnzahlZuAnzeigen ? neuerText.Substring(0, maxZeichenAnzahlZuAnzeigen) : neuerText;

            if (memoBox.SelectionLength > 0)
            {
                caret = memoBox.SelectionStart;
                // Replaces the selection; the caret is then placed after the text, counted from
                // the selection start.
                memoBox.SelectedText = kuerzererText;
            }
            else
            {
                // Without a selection the text is spliced in at the caret by rebuilding Text.
                memoBox.Text = memoBox.Text.Substring(0, caret) + kuerzererText + memoBox.Text.Substring(caret);
            }

            memoBox.CaretIndex = caret + kuerzererText.Length;
        }

        private void PreviewLostKeyboardFocusHandler(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                // Read in the preview event, while the box still holds its caret and selection.
                _positionCarret = textBox.CaretIndex;
                _startSelektierterText = textBox.SelectionStart;
                _anzahlZeichenSelektiert = textBox.SelectionLength;
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewLostKeyboardFocus += PreviewLostKeyboardFocusHandler;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.PreviewLostKeyboardFocus -= PreviewLostKeyboardFocusHandler;
        }

        protected static void BeimAendernHinzugefuegterText(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parent = d as MemoBoxVerhalten;
            if (parent != null)
            {
                parent.fuegeNeuenTextHinzu((string)e.NewValue);
            }
        }
    }
}
