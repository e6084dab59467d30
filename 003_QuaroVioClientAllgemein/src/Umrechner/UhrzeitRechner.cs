/*
 * Splits a time text into hour and minute for two separate bindings and puts it back together.
 * Convert parses the bound text, keeps the result in _uhrzeit, and returns the hour for parameter
 * "1", the minute for "2", else 0. ConvertBack rebuilds a time text from the edited part and the
 * other part of that stored time, so it relies on a preceding Convert on the same instance. Errors
 * are reported and leave the default results.
 */
using System;
using System.Windows.Data;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class UhrzeitRechner : IValueConverter {

        #region Variablen

        /// <summary>
        /// Starts at midnight, so a ConvertBack before any Convert builds on 00:00:00.
        /// </summary>
        private DateTime _uhrzeit = DateTime.Parse(UHRZEITSTANDARD);

        #endregion

        #region Konstanten
        
        private const string UHRZEITSTANDARD = "00:00:00";

        #endregion

        #region Methoden
        
        public object Convert(object value, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            int zahl = 0;
            try {
                DateTime zeitAlt = DateTime.Parse(UHRZEITSTANDARD);
                // Reset first, so a null value leaves midnight instead of the previous time.
                _uhrzeit = DateTime.Parse(UHRZEITSTANDARD);
                if (value != null) {
                    zeitAlt = DateTime.Parse((string)value, culture);
                    _uhrzeit = zeitAlt;
                }
                switch (int.Parse((string)parameter)) {
                case 1:
                    zahl = zeitAlt.Hour;
                    break;
                case 2:
                    zahl = zeitAlt.Minute;
                    break;
                default:
                    break;
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            return zahl;
        }

        public object ConvertBack(object value, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            string uhrzeit = UHRZEITSTANDARD;
            try {
                uhrzeit = _uhrzeit.ToString("HH:mm:ss", new System.Globalization.CultureInfo("de-DE"));
                DateTime wert = _uhrzeit;
                string splWert = "0";
                if (value is string && !string.IsNullOrEmpty((string)value)) {
                    splWert = (string)value;
                }
                switch (int.Parse((string)parameter)) {
                case 1:
                    // An hour of 24 or more keeps the stored time unchanged.
                    if (int.Parse(splWert) < 24) {
                        // With a stored 08:30:00 and value "14" this gives "14:30", which the
                        // parse below turns into "14:30:00".
                        uhrzeit = splWert + ":" + wert.Minute;
                    }
                    break;
                case 2:
                    if (int.Parse(splWert) < 60) {
                        uhrzeit = wert.Hour + ":" + splWert;
                    }
                    break;
                default:
                    break;
                }
                uhrzeit = DateTime.Parse(uhrzeit).ToString("HH:mm:ss", new System.Globalization.CultureInfo("de-DE")); 
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            return uhrzeit;
        }

        #endregion

    }
}
