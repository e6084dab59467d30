/*
 * A WPF date picker whose selection is a FuzzyDatum, a date that may be exact to the day or
 * calendar week, or only to the month or year. The bindable GewaehltesFuzzyDatum property is
 * coerced into the embedded calendar first, and its change callback then writes the date and
 * display text back to the text box. Typed text goes through setzeSelektiertesDatum,
 * SetTextBoxValue and ParseText, which check it against the calendar and raise date validation
 * errors. Calendar clicks arrive through verarbeiteKalenderSelektiertesDatumGeandert. ArtFuzzy
 * sets both the calendar's display mode and how dates are laid out as text.
 */
using System;

namespace QuaroVio.Client.Allgemein.BasisKlassen
{
    using System.Globalization;
    using System.Runtime.Remoting.Messaging;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using QuaroVio.Allgemein.Auflistungen;
    using QuaroVio.Allgemein.Funktionen.Meldungen;
    using QuaroVio.Allgemein.Funktionen.Zeichenketten;
    using QuaroVio.Daten.Allgemein.BasisKlassen;
    using QuaroVio.Client.Allgemein.Hilfsklassen.Kalender;

    public class DatumAuswahl : DatumAuswahlBasis
    {

        /// <summary>
        /// Binds two-way by default, so a bound source receives picks made in the control. WPF runs
        /// the coercion before the change callback, so the calendar already holds the new value
        /// when the text is refreshed.
        /// </summary>
        public static readonly DependencyProperty GewaehltesFuzzyDatumEigenschaft = DependencyProperty.Register("GewaehltesFuzzyDatum", typeof(FuzzyDatum), typeof(DatumAuswahl), new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                BeiGewaehltesFuzzyDatumGeaendert,
                CoerceGewaehltesFuzzyDatum));
    

        public FuzzyDatum GewaehltesFuzzyDatum
        {
            get { return (FuzzyDatum)GetValue(GewaehltesFuzzyDatumEigenschaft); }
            set { SetValue(GewaehltesFuzzyDatumEigenschaft, value); }
        }

        private static void BeiGewaehltesFuzzyDatumGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatumAuswahl datumAuswahl = d as DatumAuswahl;
            // Re-runs the coercion of AnzeigeDatumEigenschaft so that it is evaluated against the
            // new selection.
            datumAuswahl.CoerceValue(AnzeigeDatumEigenschaft);
            if (datumAuswahl.GewaehltesFuzzyDatum != null)
            {
                datumAuswahl.verarbeiteGewaehltesDatum(datumAuswahl.GewaehltesFuzzyDatum.datum, datumAuswahl.GewaehltesFuzzyDatum.textAnzeige);
            }
            else
            {
                // With no selection the text is reset to its default by removing the local value,
                // not set to an empty string.
                datumAuswahl.ClearValue(TextEigenschaft);
            }
        }

        /// <summary>
        /// A complete FuzzyDatum is handed to the calendar, which is marked fuzzy and switched to
        /// the matching display mode. The calendar's value is then returned, so the property holds
        /// what the calendar kept. Anything istFuzzyDatumVollstaendig rejects is coerced to null,
        /// so a partial date never becomes the selection.
        /// </summary>
        private static object CoerceGewaehltesFuzzyDatum(DependencyObject d, object value)
        {
            DatumAuswahl datumAuswahl = d as DatumAuswahl;
            FuzzyDatum neuesFuzzyDatum = (FuzzyDatum)value;
            if (FuzzyDatum.istFuzzyDatumVollstaendig(neuesFuzzyDatum))
            {
                datumAuswahl._kalender.GewaehltesFuzzyDatum = neuesFuzzyDatum;
                datumAuswahl._kalender.IstFuzzyDatum = true;
                datumAuswahl._kalender.DisplayMode = datumAuswahl.displayModeAnhandArtFuzzy(neuesFuzzyDatum.fuzzyArt);
                return datumAuswahl._kalender.GewaehltesFuzzyDatum;

            }
            else
            {
                return null;
            }
        }

        public static readonly DependencyProperty ArtFuzzyEigenschaft = DependencyProperty.Register("ArtFuzzy",
                                                                                                  typeof(AuflistungenAllgemein.artFuzzyDatum),
                                                                                                  typeof(DatumAuswahl),
                                                                                                  new PropertyMetadata(AuflistungenAllgemein.artFuzzyDatum.tagesGenau,
                                                                                                                       beiArtFuzzyGeaendert));

        public AuflistungenAllgemein.artFuzzyDatum ArtFuzzy
        {
            get { return (AuflistungenAllgemein.artFuzzyDatum)GetValue(ArtFuzzyEigenschaft); }
            set { SetValue(ArtFuzzyEigenschaft, value); }
        }

        private static void beiArtFuzzyGeaendert(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DatumAuswahl datumAuswahl = d as DatumAuswahl;
            AuflistungenAllgemein.artFuzzyDatum neueArtFuzzyDatum = (AuflistungenAllgemein.artFuzzyDatum)e.NewValue;
            // Only the calendar view follows the new precision; the current selection and text are
            // left unchanged.
            datumAuswahl._kalender.DisplayMode = datumAuswahl.displayModeAnhandArtFuzzy(neueArtFuzzyDatum);
        }

        /// <summary>
        /// Builds the text-box form of d. Day and week precision use the culture's short date
        /// pattern. Month and year precision blank out the unknown parts: with separator "." and
        /// month 3, month precision gives "  .03." followed by the year.
        /// </summary>
        private string DatumZuZeichenkette(DateTime d)
        {
            DateTimeFormatInfo format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            if (IstFuzzyDatum)
            {
                switch (ArtFuzzy)
                {
                    case AuflistungenAllgemein.artFuzzyDatum.tagesGenau:
                        return string.Format(System.Globalization.CultureInfo.CurrentCulture, d.ToString(format.ShortDatePattern, format));
                    case AuflistungenAllgemein.artFuzzyDatum.kalenderwoche:
                        return string.Format(System.Globalization.CultureInfo.CurrentCulture, d.ToString(format.ShortDatePattern, format));
                    case AuflistungenAllgemein.artFuzzyDatum.monatsGenau:

                        // The day becomes two spaces and the month is padded to two digits by
                        // "00".
                        return "  " + format.DateSeparator + d.Month.ToString("00") + format.DateSeparator + d.Year.ToString();
                    case AuflistungenAllgemein.artFuzzyDatum.jahresGenau:

                        // The day becomes two spaces and the month a single space, leaving only
                        // the year.
                        return "  " + format.DateSeparator + " " + format.DateSeparator + d.Year.ToString();
                }
            }
            else
            {
                // Non-fuzzy dates follow SelektiertesDatumFormat, using the current culture's long
                // or short pattern.
                switch (SelektiertesDatumFormat)
                {
                    case DatePickerFormat.Long:
                        return string.Format(System.Globalization.CultureInfo.CurrentCulture, d.ToString(format.LongDatePattern, format));
                    case DatePickerFormat.Short:
                        return string.Format(System.Globalization.CultureInfo.CurrentCulture, d.ToString(format.ShortDatePattern, format));
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the FuzzyDatum that should become the selection and updates the text as a side
        /// effect. Empty input is written as is and keeps the current selection. Input that parses
        /// to a date is shown in its normalised textAnzeige. Anything else shows a warning, then
        /// either restores the previous selection's text and keeps that selection, or clears the
        /// text and returns null when nothing was selected.
        /// </summary>
        private FuzzyDatum SetTextBoxValue(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                SafeSetText(s);
                return GewaehltesFuzzyDatum;
            }
            else
            {
                FuzzyDatum neuesFuzzyDatum = ParseText(s);
                if (neuesFuzzyDatum != null && neuesFuzzyDatum.datum.HasValue)
                {
                    SafeSetText(neuesFuzzyDatum.textAnzeige);
                    return neuesFuzzyDatum;
                }
                else
                {
                    MeldungWarnung.meldung(ZeichenkettenErsetzung.ersetzeZeichenketteBenachrichtigung("wbMeldungFuzzyDatumParseFehler", s));
                    if (GewaehltesFuzzyDatum != null)
                    {
                        String gewaehltesDatum = GewaehltesFuzzyDatum.textAnzeige;
                        SafeSetText(gewaehltesDatum);
                        return GewaehltesFuzzyDatum;
                    }
                    ClearValue(TextEigenschaft);
                    return null;
                }
            }
        }

        /// <summary>
        /// Month precision opens the calendar on the Year view, so months are picked. Year
        /// precision opens it on the Decade view, so years are picked. Every other precision, day
        /// and week included, stays on the Month view.
        /// </summary>
        private CalendarMode displayModeAnhandArtFuzzy(AuflistungenAllgemein.artFuzzyDatum artFuzzy)
        {
            CalendarMode neuerCalendarMode = CalendarMode.Month;
            switch (artFuzzy)
            {
                case AuflistungenAllgemein.artFuzzyDatum.monatsGenau:
                    neuerCalendarMode = CalendarMode.Year;
                    break;
                case AuflistungenAllgemein.artFuzzyDatum.jahresGenau:
                    neuerCalendarMode = CalendarMode.Decade;
                    break;
            }
            return neuerCalendarMode;
        }

        /// <summary>
        /// A parsed date is returned only if the calendar accepts it through IsValidDateSelection.
        /// A rejected date or a FormatException from parseDatum raises the date validation error
        /// event instead. Handlers may set ThrowException to have the exception rethrown; otherwise
        /// the result is null. Other exception types are not caught here.
        /// </summary>
        private FuzzyDatum ParseText(string text)
        {
            try
            {
                FuzzyDatum fuzzyDatum = FuzzyDatum.parseDatum(text);
                    if (Kalender.IsValidDateSelection(_kalender, fuzzyDatum.datum))
                {

                    return fuzzyDatum;
                }
                DatePickerDateValidationErrorEventArgs errorEvent = new DatePickerDateValidationErrorEventArgs(new ArgumentOutOfRangeException("text", "blub falsches Datum"), text);
                OnDateValidationError(errorEvent);
                if (errorEvent.ThrowException)
                {
                    throw errorEvent.Exception;
                }

            }
            catch (FormatException e)
            {

                DatePickerDateValidationErrorEventArgs formatErrorEvent = new DatePickerDateValidationErrorEventArgs(e, text);
                OnDateValidationError(formatErrorEvent);
                // Rethrown only when a handler asks for it and leaves an exception set.
                if (formatErrorEvent.ThrowException && formatErrorEvent.Exception != null)
                {
                    throw formatErrorEvent.Exception;
                }
            }

            return null;
        }

        /// <summary>
        /// Goes through SetTextBoxValue, so the text box is updated as well as the date being
        /// returned.
        /// </summary>
        protected override DateTime? holeDatumStandardText(String standardText)
        {
            FuzzyDatum fuzzyDatum = SetTextBoxValue(standardText);
            return fuzzyDatum != null ? fuzzyDatum.datum : null;
        }

        /// <summary>
        /// Commits typed text as the selection. Text that equals the current textAnzeige under
        /// ordinal comparison returns early, so no reparse and no warning happen. Empty text, or
        /// text that textFuzzyLeer treats as blank, clears the selection.
        /// </summary>
        protected override void setzeSelektiertesDatum(string s)
        {
            if (!string.IsNullOrEmpty(s) && !QuaroVio.Allgemein.Funktionen.Datum.DatumsFunktionen.textFuzzyLeer(s))
            {
                if (GewaehltesFuzzyDatum != null)
                {
                    if (String.Compare(GewaehltesFuzzyDatum.textAnzeige, s, StringComparison.Ordinal) == 0)
                    {
                        return;
                    }

                }
                FuzzyDatum tempFuzzyDatum = SetTextBoxValue(s);
                if (tempFuzzyDatum == null)
                {
                    return;
                }
                if (GewaehltesFuzzyDatum != tempFuzzyDatum)
                {
                    // SetCurrentValue changes the value without replacing a binding set on the
                    // property.
                    SetCurrentValue(GewaehltesFuzzyDatumEigenschaft, tempFuzzyDatum);
                    return;
                }
            }
            else
            {
                // ClearValue drops the local value when no binding is set, then SetCurrentValue
                // forces null as the current value.
                if (BindingOperations.GetBindingExpressionBase(this, GewaehltesFuzzyDatumEigenschaft) == null)
                {
                    ClearValue(GewaehltesFuzzyDatumEigenschaft);
                }
                SetCurrentValue(GewaehltesFuzzyDatumEigenschaft, null);
                return;
            }
        }
        /// <summary>
        /// Reparses the current text and rewrites it in the new layout. Text that does not parse is
        /// left unchanged, though ParseText may already have raised a validation error.
        /// </summary>
        protected override void setzeTextBeiDatumFormatAendern(string text)
        {
            FuzzyDatum fuzzyDatum = ParseText(text);
            if (fuzzyDatum != null && fuzzyDatum.datum.HasValue)
            {
                SetTextInternal(this.DatumZuZeichenkette(fuzzyDatum.datum.Value));
                return;
            }
        }

        protected override string holeTextAnzeige()
        {
            // Requires GewaehltesFuzzyDatum to be set, because its textAnzeige is read directly.
            return GewaehltesFuzzyDatum.textAnzeige;
        }

        protected override CalendarMode holeDisplayModeKalender()
        {
            return displayModeAnhandArtFuzzy(ArtFuzzy);
        }

        /// <summary>
        /// Only the first added item is used, and only when it is a FuzzyDatum; other item types
        /// change nothing. An empty AddedItems list clears the selection.
        /// </summary>
        protected override void verarbeiteKalenderSelektiertesDatumGeandert(SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                FuzzyDatum datum = e.AddedItems[0] as FuzzyDatum;
                if (datum != null)
                {
                    if (GewaehltesFuzzyDatum != null)
                    {
                        if (datum != GewaehltesFuzzyDatum)
                        {
                            SetValue(GewaehltesFuzzyDatumEigenschaft, datum);
                        }
                    }
                    else
                    {
                        SetValue(GewaehltesFuzzyDatumEigenschaft, datum);
                    }

                }
                return;
            }
            else
            {
                SetValue(GewaehltesFuzzyDatumEigenschaft, null);
                return;
            }
        }
    }
}
