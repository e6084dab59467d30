using System;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenDatum
    {
        private const int AUSGLEICHADDITION = 2;     // Ausgleich, damit die Monate 1 bis 3 auf Quartal 1 fallen
        private const int AUSGLEICHDIVISION = 3;     // Anzahl der Monate je Quartal

        /// <summary>
        /// berechne das Quartal des Datums
        /// </summary>
        /// <param name="datum">das Datum</param>
        /// <returns>gibt das Quartal des Datums wieder</returns>
        public static int Quartal(this DateTime datum)
        {
            // Integer division maps months to quarters: months 1 to 3 give 3..5 / 3 = 1, April
            // gives 6 / 3 = 2, December gives 14 / 3 = 4.
            return (datum.Month + AUSGLEICHADDITION) / AUSGLEICHDIVISION;
        }

        /// <summary>
        /// Erzeuge ein FoxPro kompatibles Datum mit {} als Eingrenzung
        /// </summary>
        /// <param name="datum">Das umzuwandelnde Datum</param>
        /// <returns>Das Datum in Form von {^yyyy-mm-dd}</returns>
        public static string DatumFoxPro(this DateTime datum)
        {
            // Month and day are not zero-padded: month 3, day 5 give {^yyyy-3-5}.
            return $"{{^{datum.Year}-{datum.Month}-{datum.Day}}}";
        }

        /// <summary>
        /// Holt das nächste Datum, das angegeben DayOfWeek ist.
        /// </summary>
        /// <param name="start">Der Starttag, von dem aus gesucht werden soll.</param>
        /// <param name="day">Der Wochentag, nach dem gesucht wird.</param>
        /// <returns>Das nächste Datum des angegebenen Wochentags.</returns>
        public static DateTime HoleNaechstenWochentag(this DateTime start, DayOfWeek day)
        {
            // Adding 7 keeps the difference non-negative before the modulo, so the result is 0..6.
            // A start already on the wanted weekday is returned unchanged. Example: start Friday
            // (5), wanted Monday (1) gives (1 - 5 + 7) % 7 = 3 days later.
            int diff = ((int)day - (int)start.DayOfWeek + 7) % 7;

            return start.AddDays(diff);
        }

        /// <summary>
        /// Holt das vorherige Datum, dass der angegebene DayOfWeek ist.
        /// </summary>
        /// <param name="start">Der Starttag, von dem aus gesucht werden soll.</param>
        /// <param name="day">Der Wochentag, nachdem gesucht werden soll.</param>
        /// <returns>Das vorherige Datum des angegebenen Wochentags.</returns>
        public static DateTime HoleVorherigenWochentag(this DateTime start, DayOfWeek day)
        {
            // Same range 0..6 going backwards, and a start on the wanted weekday returns itself.
            // Example: start Monday (1), wanted Friday (5) gives (1 - 5 + 7) % 7 = 3 days earlier.
            int diff = ((int)start.DayOfWeek - (int)day + 7) % 7;

            return start.AddDays(-diff);
        }
    }
}
