/*
 * A variant of the shared text box filter that handles pasting itself and guards its regex check
 * against failures. A paste of Unicode text is turned into the candidate text, validated and
 * written through schreibeTextInTextBox. The command is then always cancelled, so the box's own
 * paste never runs. Subclasses must add pruefeRegulaerenAusdruckVorab, which is called before
 * every regex check.
 */
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.Allgemein.Verhalten
{
    public abstract class TextBoxBasisVerhalten : TextBoxAllgemeinBasisVerhalten
    {
        private void PastingHandler(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(DataFormats.UnicodeText))
            {
                bereiteEingabeVor();

                string eingetragenerText = Convert.ToString(e.DataObject.GetData(DataFormats.UnicodeText));
                _textAbschneiden = false;
                string textSoll = schreibeNeuenText(eingetragenerText);
                _textAbschneiden = true;
                if (validiereText(textSoll, eingetragenerText))
                {
                    schreibeTextInTextBox(textSoll);
                }

                // Cancelled whether or not the text was accepted, because an accepted paste has
                // already been written above.
                e.CancelCommand();
            }
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            DataObject.AddPastingHandler(AssociatedObject, PastingHandler);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            DataObject.RemovePastingHandler(AssociatedObject, PastingHandler);
        }

        protected override bool pruefeRegulaerenAusdruck(string zeichen)
        {
            // The subclass hook runs on every check, even when no pattern is set.
            pruefeRegulaerenAusdruckVorab(zeichen);

            //wenn überhaupt nichts angegeben, kann man problemlos durchlassen
            if (string.IsNullOrEmpty(RegulaererAusdruck))
            {
                return true;
            }

            System.Text.RegularExpressions.RegexOptions regexOptions = System.Text.RegularExpressions.RegexOptions.None;
            if (RegulaererAusdruckIgnoriereGrossKlein)
            {
                regexOptions = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }

            bool ergebnis = false;

            // If the Regex constructor rejects the pattern or matching fails, the error is
            // reported through Fehlermeldungen.meldungNormal together with the pattern, and the
            // input counts as invalid.
            try
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(RegulaererAusdruck,
                                                                                                      regexOptions);
                ergebnis = regex.IsMatch(zeichen);
            }
            catch (Exception ex)
            {
                Fehlermeldungen.meldungNormal(ex,
                                              RegulaererAusdruck);
            }

            return ergebnis;
        }

        protected abstract bool pruefeRegulaerenAusdruckVorab(string zeichen);
    }
}
