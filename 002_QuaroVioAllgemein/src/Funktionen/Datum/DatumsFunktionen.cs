using QuaroVio.Allgemein.BasisKlassen;
using System;
using System.Globalization;
using System.Threading;
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Datum
{
    /// <summary>
    /// ----------------------------------------------------------------------------------
    /// Beschreibung     :    Klasse zur zeitlichen Orientierung im DPV. Durch Zusammenlegung
    ///                        von Datum und Zeit in der ''DateTime'' - Struktur. 
    ///                        Auflösung bis auf Millisekunden möglich
    /// ----------------------------------------------------------------------------------
    /// </summary>
    public static class DatumsFunktionen
    {
        /// <summary>
        /// Shared Gregorian calendar used by AddMonths, AddYears and AddDays. Those methods turn
        /// its ArgumentException for out-of-range results into null.
        /// </summary>
        private static System.Globalization.Calendar cal = new GregorianCalendar();

        /// <summary>
        /// tagDesJahresZuDatum
        /// gibt für einen gegebenen Tag des Jahres - ablaufend vom Jahresende - das passende Datum zurück
        /// Beispiel: tag des Jahres=1 --> Jahrestag = 2009/12/31
        ///           tag des Jahres=8 --> Jahrestag = 2009/12/24
        ///           tag des Jahres=15 --> Jahrestag = 2009/12/17
        /// </summary>
        /// <param name="tagDesJahres">der Tag des Jahres, ablaufend vom Jahresende</param>
        /// <param name="jahr">Jahr passend zum Tag des Jahres</param>
        public static DateTime TagDesJahresZuDatum(int tagDesJahres, int jahr)
        {
            // Counts back from December 31. In a non-leap year, day 1 is January 1 plus 364 days,
            // which is December 31, and day 8 is December 24. Leap years use 366, so day 1 is
            // still December 31. Day 0 gives January 1 of the following year, and values above 365
            // or 366 land in the previous year.
            DateTime jahrestagAblaufend = new DateTime(jahr, 1, 1);
            if (DateTime.IsLeapYear(jahr))
            {
                jahrestagAblaufend = jahrestagAblaufend.AddDays(366 - tagDesJahres);
            }
            else
            {
                jahrestagAblaufend = jahrestagAblaufend.AddDays(365 - tagDesJahres);
            }
            return jahrestagAblaufend;
        }

        /// <summary>
        /// holt das gültige Zeitdatenformat aus der Systemsteuerung des
        /// Rechners und prüft anhand dessen ob der übergebene Text bis
        /// auf die Trennzeichen leer ist.
        /// </summary>
        public static bool textFuzzyLeer(String text)
        {
            // Only the current culture's date separator is removed. With "." as separator, " . . "
            // counts as empty. A null text throws.
            DateTimeFormatInfo dtFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            return text.Replace(dtFormat.DateSeparator, "").Trim() == "";
        }

        /// <summary>
        /// ZeitpunktSpeicherung
        /// gibt ein String-Teil für einen einheitlichen Zeitpunkt einer Dateiablage zurück
        /// </summary>
        /// <param name="mitZeit">mitZeit-Format (true: mit Zeitangabe)</param>
        /// <returns>String-Teil zur Zeitangabe in Dateiablage</returns>
        public static string ZeitpunktSpeicherung(bool mitZeit)
        {
            return ZeitpunktSpeicherung(mitZeit, "");
        }


        /// <summary>
        /// The separator sits only between the date and time parts and is used only when mitZeit is
        /// set. The result is local time as yyyyMMdd, separator, HHmmss, so 15 characters with a
        /// one-character separator.
        /// </summary>
        public static string ZeitpunktSpeicherung(bool mitZeit, string trennzeichen)
        {
            if (mitZeit)
            {
                return DateTime.Now.ToString("yyyyMMdd" + trennzeichen + "HHmmss");
            }
            else
            {
                return DateTime.Now.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// returns the year (1..9999) of a nullable DateTime object converted to String.
        /// </summary>
        public static String ToYearString(DateTime? date)
        {
            String str = String.Empty;
            DateTimeFormatInfo theFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            // A null date or missing format gives an empty string, not an exception.
            if (date.HasValue && theFormat != null)
            {
                str = ((DateTime)date).Year.ToString(theFormat);
            }

            return str;
        }

        /// <summary>
        /// Returns DateTimeFormat that fits current culture best.  Finds greg-verbose, 
        /// then greg-en-us and only uses the Gregorian Calendar; instead of the many
        /// others.  Default value is the Invariant culture.
        /// </summary>
        public static DateTimeFormatInfo GetCurrentDateFormat()
        {
            return GetDateFormat(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Both bounds are inclusive and compared per day; see the overload below.
        /// </summary>
        public static bool InRange(DateTime date, KalenderDatumRange range)
        {
            return InRange(date, range.Start, range.End);
        }

        /// <summary>
        /// Checks if the specified time is within the specified range
        /// The comparison is based on Days not milliseconds.
        /// </summary>
        /// <param name="date">the DateTime we want to check</param>
        /// <param name="start">the beginning of the range</param>
        /// <param name="end">the end of the range</param>
        public static bool InRange(DateTime date, DateTime start, DateTime end)
        {
            // The time of day is ignored, so 23:59 on the end day still counts as inside the
            // range.
            if (CompareDays(date, start) > -1 && CompareDays(date, end) < 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the decade of the provided date.
        /// </summary>
        /// <param name="date">the day we're finding the decade of</param>
        /// <returns>an integer that represents the decade</returns>
        public static int DecadeOfDate(DateTime date)
        {
            // For example, 1987 gives 1980 and 1990 stays 1990.
            return date.Year - date.Year % 10;
        }

        /// <summary>
        /// geettet Zeichenkette vom nullable DateTime object im Jahr & Monat-Format.
        /// </summary>
        /// <param name="datum">DateTime Objekt, dessen Jahr & Monat-Zeichenkette erwünscht ist </param>
        /// <returns> Jahr & Monat-Zeichenkette des nullable DateTime object.</returns>
        public static string ZuJahrMonatPatternZeichenkette(DateTime? datum)
        {
            string jahrMonatZeichenkette = "";
            DateTimeFormatInfo format = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            if (datum.HasValue && format != null)
            {
                jahrMonatZeichenkette = ((DateTime)datum).ToString(format.YearMonthPattern, format); //hier 'ToString' anstelle von 'ToYearString'
            }

            return jahrMonatZeichenkette;
        }

        ///<summary>
        ///geettet Zeichenkette vom nullable DateTime object im reinem Jahresformat.
        ///</summary>
        ///<param name="datum">DateTime Objekt, dessen Zeichenkette im reinem Jahresformat erwünscht ist </param>
        ///<returns> Zeichenkette im reinem Jahresformat des nullable DateTime object.</returns>
        public static string ZuJahrZeichenkette(DateTime? datum)
        {
            string JahrZeichenkette = "";
            DateTimeFormatInfo format = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            if (datum.HasValue && format != null)
            {
                JahrZeichenkette = ((DateTime)datum).Year.ToString(format); //hier 'Year' anstelle von 'YearMonthPattern'
            }

            return JahrZeichenkette;
        }

        /// <summary>
        /// ZuDekadenBereichZeichenkette
        /// erzeugt aus dem numerischen Wert der Dekade eine text-basierte Bereichangabe (z.B. 1900-1910)
        /// </summary>
        /// <param name="decade">passender Dekadenwert</param>
        /// <param name="fe">passendes FrameworkElement für Spiegelung</param>
        /// <returns>Bereichsangabe als String</returns>
        public static string ZuDekadenBereichZeichenkette(int decade, FrameworkElement fe)
        {
            string decadeString = string.Empty;
            DateTimeFormatInfo theFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            if (theFormat != null)
            {
                // Right-to-left layout swaps which side gets decade + 9. Left-to-right with decade
                // 1990 gives "1990-1999"; right-to-left gives "1999-1990", which displays
                // mirrored.
                bool RightToLeft = fe.FlowDirection == FlowDirection.RightToLeft;
                int leftMarginYear = RightToLeft ? decade : decade + 9;
                int rightMarginYear = RightToLeft ? decade + 9 : decade;

                decadeString = rightMarginYear.ToString(theFormat) + "-" + leftMarginYear.ToString(theFormat);
            }
            return decadeString;
        }

        
        /// <summary>
        /// Set the year of the date.
        /// Note: Leap days are not moved.
        /// If the date represents leap day and the year is not 
        /// a leap-year, the day will be moved to Feb 28th of 
        /// the new year.
        /// </summary>
        /// <param name="date">The value of the date.</param>
        /// <returns>the resulting date, or <see cref="null"/> if the operation failed.</returns>
        public static DateTime? SetYear(DateTime date, int year)
        {
            // Applies the year difference through the Gregorian calendar. February 29 moved to a
            // non-leap year becomes February 28. Out-of-range years give null.
            return AddYears(date, year - date.Year);
        }


        public static DateTime? SetYearMonth(
            DateTime date,
            DateTime yearMonth)
        {
            // The year is set first, then the month difference is added. AddMonths clamps the day,
            // so January 31 moved to a February becomes February 28 or 29.
            DateTime? results = SetYear(date, yearMonth.Year);
            if (results != null)
            {
                results = AddMonths((DateTime)results, yearMonth.Month - date.Month);
            }
            return results;
        }


        /// <summary>
        /// Add the specified number of months to the given value.
        /// For negative values, the result will be decreased.
        /// Note: This method can generate results which maybe invalid, 
        /// CorrectCalendarLimits() method can be used to correct the setYear 
        /// results to valid ones ... (Gregorian Calendar)
        /// </summary>
        /// <param name="months">A number of months.</param>
        /// <returns>
        /// A DateTime representing the target date.
        /// <see cref="null"/> if the operation failed.
        /// </returns>
        public static DateTime? AddMonths(DateTime time, int months)
        {
            try
            {
                // If the target month is shorter, the calendar clamps the day to its last valid
                // day.
                return cal.AddMonths(time, months);
            }
            catch (ArgumentException)
            {
                // Returned date is outside allowable calendar range
                return null;
            }
        }

        /// <summary>
        /// Add the specified number of years to the given value.
        /// For negative values, the result will be decreased.
        /// Note: This method can generate results which maybe invalid, 
        /// CorrectCalendarLimits() method can be used to correct the SetYear 
        /// results to valid ones ... (Gregorian Calendar)
        /// </summary>
        /// <param name="years">A number of years.</param>
        /// <returns>
        /// A DateTime representing the target date.
        /// <see cref="null"/> if the operation failed.
        /// </returns>
        public static DateTime? AddYears(DateTime time, int years)
        {
            try
            {
                return cal.AddYears(time, years);
            }
            catch (ArgumentException)
            {
                // Returned date is outside allowable calendar range
                return null;
            }
        }




        public static String ToAbbreviatedMonthString(DateTime? date)
        {
            String str = String.Empty;
            DateTimeFormatInfo DateTimeFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            if (date.HasValue && DateTimeFormat != null)
            {
                String[] monthNames = DateTimeFormat.AbbreviatedMonthNames;
                if (monthNames != null && monthNames.Length != 0)
                {
                    // Month is 1..12, months array is 0..11
                    str = monthNames[(((DateTime)date).Month - 1) % monthNames.Length];
                }
            }

            return str;
        }

        /// <summary>
        /// Clears the day and time part of the date; the result is the first day of the month at midnight.
        /// </summary>
        public static DateTime DiscardDayTime(DateTime d)
        {
            return new DateTime(d.Year, d.Month, 1, 0, 0, 0);
        }

        /// <summary>
        /// CompareYearMonth
        /// </summary>
        /// <returns>Differenz von dt1 zu dt2 in Monaten</returns>
        public static int CompareYearMonth(DateTime dt1, DateTime dt2)
        {
            // Positive when dt1 is later. For example, March 2021 against November 2020 gives 1 *
            // 12 + (3 - 11) = 4.
            return (dt1.Year - dt2.Year) * 12 + (dt1.Month - dt2.Month);
        }


        /// <summary>
        /// Compares the two dates using year, month, and day level values
        /// </summary>
        /// <returns>
        /// <para>-1: if dt1 comes before dt2</para>
        /// <para>0: if dt1 and dt2 are equal</para>
        /// <para>1: if dt1 comes after dt2</para>
        /// </returns>
        public static int CompareDays(DateTime dt1, DateTime dt2)
        {
            // DiscardTime returns a value for every non-null input, so both casts hold.
            return DateTime.Compare(((DateTime)DiscardTime(dt1)),
                                    ((DateTime)DiscardTime(dt2)));
        }




        /// <summary>
        /// returns the day (1..31) of a nullable DateTime object converted to String.
        /// </summary>
        public static String ToDayString(DateTime? date)
        {
            String str = String.Empty;
            DateTimeFormatInfo dateTimeFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            if (date.HasValue && dateTimeFormat != null)
            {
                str = ((DateTime)date).Day.ToString(dateTimeFormat);
            }

            return str;
        }

        /// <summary>
        /// Add the specified number of days to the given value.
        /// For negative values, the result will be decreased.
        /// </summary>
        public static DateTime? AddDays(DateTime time, int days)
        {
            try
            {
                return cal.AddDays(time, days);
            }
            catch (ArgumentException)
            {
                // Returned date is outside allowable calendar range
                return null;
            }
        }

        /// <summary>
        /// Removes the Time part of the DateTime value.
        /// </summary>
        /// <returns>Just the Date part of the source DateTime input.</returns>
        public static DateTime? DiscardTime(DateTime? d)
        {
            if (!d.HasValue)
                return null;

            return ((DateTime)d).Date;
        }

        public static string parseJahr(string jahr)
        {
            DateTimeFormatInfo DTFormat = DatumsFunktionen.GetDateFormat(Thread.CurrentThread.CurrentCulture);

            // Day and month are both 01, so the culture's field order does not matter. A two-digit
            // year is expanded through the calendar's TwoDigitYearMax. Input that cannot be parsed
            // throws FormatException.
            DateTime ts = DateTime.Parse("01" + DTFormat.DateSeparator + "01" + DTFormat.DateSeparator + jahr, DTFormat);
            return ts.ToString("yyyy");
        }


        /// <summary>
        /// liefert das Datumsformat der Kultur mit gregorianischem Kalender; ist dieser in der Kultur
        /// nicht vorhanden, wird das Format der Invariant Culture verwendet
        /// </summary>
        public static DateTimeFormatInfo GetDateFormat(CultureInfo culture)
        {
            // A Gregorian culture returns its own format object; every other branch returns a
            // modified clone.
            if (culture.Calendar is GregorianCalendar)
            {
                return culture.DateTimeFormat;
            }
            else
            {
                GregorianCalendar localGreg = null;
                DateTimeFormatInfo tempDTFormat = null;

                foreach (Calendar alt in culture.OptionalCalendars)
                {
                    if (alt is GregorianCalendar)
                    {
                        // The first Gregorian calendar found is kept as a fallback. A localized
                        // Gregorian calendar is preferred and ends the search.
                        if (localGreg == null)
                        {
                            localGreg = alt as GregorianCalendar;
                        }

                        if (((GregorianCalendar)alt).CalendarType ==
                                GregorianCalendarTypes.Localized)
                        {
                            localGreg = alt as GregorianCalendar;
                            break;
                        }
                    }
                }
                if (localGreg == null)
                {
                    // The clone is needed because the invariant culture's format is read-only, and
                    // setting Calendar on it would throw.
                    tempDTFormat = ((CultureInfo)CultureInfo.InvariantCulture.Clone()).DateTimeFormat;
                    tempDTFormat.Calendar = (System.Globalization.Calendar)new GregorianCalendar();
                }
                else
                {
                    // The clone keeps the caller's culture object unchanged when its calendar is
                    // replaced.
                    tempDTFormat = ((CultureInfo)culture.Clone()).DateTimeFormat;
                    tempDTFormat.Calendar = localGreg;
                }

                return tempDTFormat;
            }
        }

        public static DateTime setzeZeitpunkt(string datum, string uhrzeit)
        {
            // Expects datum as "yyyy-MM-dd" and uhrzeit as "HH:mm"; seconds are always 0. Missing
            // parts throw IndexOutOfRangeException, and non-numeric parts throw FormatException.
            string[] dtTeile = datum.Split('-');
            string[] urchrzeitTeile = uhrzeit.Split(':');
            int jahr = Convert.ToInt32(dtTeile[0]);
            int monat = Convert.ToInt32(dtTeile[1]);
            int tag = Convert.ToInt32(dtTeile[2]);

            int stunde = Convert.ToInt32(urchrzeitTeile[0]);
            int minute = Convert.ToInt32(urchrzeitTeile[1]);

            return new DateTime(jahr, monat, tag, stunde, minute, 0);
        }

        public static string holeBezeichnungMonat(int monat)
        {
            // The number is cast straight to the month enum, so which text is returned depends on
            // how that enum's values are numbered.
            return QuaroVio.Allgemein.Funktionen.SprachDateien.ladeWoerterbuchEintragAusEnum((QuaroVio.Allgemein.Auflistungen.AuflistungenZeitstrahl.monate)monat);
        }
    }
}
