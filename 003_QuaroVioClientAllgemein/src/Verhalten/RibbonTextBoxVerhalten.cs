/*
 * Fits the shared text box input checks to a RibbonTextBox. Paste and drop are screened by
 * building the text the box would hold after the insertion with schreibeNeuenText, then passing
 * that text and the inserted string to validiereText. A failed check blocks the operation; a
 * passing one is left to the control's own paste or drop. Typed characters and keys go through the
 * base class handlers, for which the overrides here supply an uncaught regex check, no veto on the
 * insertion point and no extra text rule. The separator swap controlled by
 * ErsetzeDezimaltrennzeichen only touches text written through schreibeTextInTextBox.
 */
using System;
using System.Windows;
using System.Windows.Controls.Ribbon;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public class RibbonTextBoxVerhalten : TextBoxAllgemeinBasisVerhalten
    {
        /// <summary>
        /// Defaults to true and is read only in bereiteTextSchreibenVor.
        /// </summary>
        public static DependencyProperty ErsetzeDezimaltrennzeichenProperty = DependencyProperty.Register("ErsetzeDezimaltrennzeichen",
                                                                                                            typeof(bool),
                                                                                                            typeof(RibbonTextBoxVerhalten),
                                                                                                            new PropertyMetadata(true));

        public bool ErsetzeDezimaltrennzeichen
        {
            //Getter und Setter, stellt nach außen die DependencyProperty als Eigenschaft dar.
            get { return (bool)GetValue(ErsetzeDezimaltrennzeichenProperty); }
            set { SetValue(ErsetzeDezimaltrennzeichenProperty, value); }
        }

        /// <summary>
        /// An invalid paste is cancelled; otherwise the default paste inserts whatever data object is set here.
        /// Valid input keeps the pasted string.
        /// </summary>
        private void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            // Only Unicode text is screened; a paste in any other format goes through this handler
            // unchanged.
            if (e.DataObject.GetDataPresent(DataFormats.UnicodeText))
            {
                bereiteEingabeVor();

                string eingetragenerText = Convert.ToString(e.DataObject.GetData(DataFormats.UnicodeText));
                _textAbschneiden = false;
                string textSoll = schreibeNeuenText(eingetragenerText);
                _textAbschneiden = true;
                if (validiereText(textSoll, eingetragenerText))
                {
                    // Swaps in a data object that carries only the Unicode text, so the default
                    // paste inserts exactly that string.
                    e.DataObject = new DataObject(DataFormats.UnicodeText, eingetragenerText);
                }
                else
                {
                    if (sender is RibbonTextBox rtb)
                    {
                        e.DataObject = new DataObject(DataFormats.UnicodeText, rtb.Text);
                    }
                    else
                    {
                        e.DataObject = new DataObject(DataFormats.UnicodeText, LeererWert);
                    }
                    e.CancelCommand();
                }
            }
        }

        private void PreviewDropHandler(object sender, DragEventArgs e)
        {
            // A drop without Unicode text is not examined here.
            if (e.Data.GetDataPresent(DataFormats.UnicodeText))
            {
                bereiteEingabeVor();
                string eingetragenerText = Convert.ToString(e.Data.GetData(DataFormats.UnicodeText));
                _textAbschneiden = false;
                string textSoll = schreibeNeuenText(eingetragenerText);
                _textAbschneiden = true;
                if (!validiereText(textSoll, eingetragenerText))
                {
                    // Marking the preview event handled stops the box from taking the drop; a
                    // valid drop is left to the default handling.
                    e.Handled = true;
                }
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.PreviewDrop += PreviewDropHandler;

            DataObject.AddPastingHandler(AssociatedObject, PastingHandler);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.PreviewDrop -= PreviewDropHandler;

            DataObject.RemovePastingHandler(AssociatedObject, PastingHandler);
        }

        /// <summary>
        /// Nothing needs preparing for this control before an input is evaluated.
        /// </summary>
        protected override void bereiteEingabeVor() { }

        protected override string bereiteTextSchreibenVor(string text)
        {
            if (ErsetzeDezimaltrennzeichen)
            {
                // Separators are swapped only when the pattern contains a comma. With a culture
                // whose group separator is '.' and decimal separator ',', "1.5" becomes "1,5";
                // where the group separator is ',' and the decimal separator '.', "1,5" becomes
                // "1.5".
                if (RegulaererAusdruck.Contains(","))
                {
                    string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    string groupSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

                    text = text.Replace(groupSeparator, decimalSeparator);
                }
            }
            return text;
        }

        protected override bool pruefeZeichenEinfuegen(string wertEingabe, string eigentlicherText, int caretIndex)
        {
            // Every input is inserted at the caret; no position is refused.
            return true;
        }

        protected override bool pruefeRegulaerenAusdruck(string zeichen)
        {
            //wenn überhaupt nichts angegeben, kann man problemlos durchlassen
            if (string.IsNullOrEmpty(RegulaererAusdruck))
            {
                return true;
            }

            // IsMatch succeeds when the pattern matches anywhere in the string, so without ^ and $
            // a pattern such as [0-9] also accepts "a1". The Regex is built anew on every check,
            // and an exception from a pattern the constructor rejects is not caught here.
            System.Text.RegularExpressions.RegexOptions regexOptions = System.Text.RegularExpressions.RegexOptions.None;
            if (RegulaererAusdruckIgnoriereGrossKlein)
            {
                regexOptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }

            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(RegulaererAusdruck,
                                                                                                  regexOptions);
            return regex.IsMatch(zeichen);
        }

        protected override String schreibeText(String text)
        {
            // The computed candidate text is kept unchanged.
            return text;
        }

        protected override bool pruefeNeuenTextZusatz(String text)
        {
            // Only the MaximaleLaenge limit applies to the resulting text.
            return true;
        }
    }
}
