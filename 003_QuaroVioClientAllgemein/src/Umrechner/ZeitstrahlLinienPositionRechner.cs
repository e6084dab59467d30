/*
 * Computes the left margin that places a timeline line. The bound width divided by values[3] gives
 * a scale per day. That scale is multiplied by a day offset taken from an optional Termin or,
 * without one, from the start and end dates. A zero width returns null instead of a Thickness.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class ZeitstrahlLinienPositionRechner : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double _breiteZeitstrahl;
            DateTime _startdatum;
            DateTime _enddatum;
            double _zeichenbreite;
            Termin _termin;
            _breiteZeitstrahl = System.Convert.ToDouble(values[0]);
            _startdatum = System.Convert.ToDateTime(values[1]);
            _enddatum = System.Convert.ToDateTime(values[2]);
            _zeichenbreite = System.Convert.ToDouble(values[3]);
            // wenn der Termin fehlt, ist es unkritisch, da die übergbenen Datumswerte bereits die Summe der gesamten stationären Aufenthalte ist
            _termin = values[4] as Termin;

            if (_breiteZeitstrahl == 0)
            {
                return null;
            }

            double _erg;
            double _versatz = 0;
            double _vorversatz = 0;
            _erg = _breiteZeitstrahl / _zeichenbreite;
            if (_termin is not null)
            {
                // A stay duration of zero is treated as 1.
                _vorversatz = _termin.stationaereDauer;
                if (_vorversatz == 0)
                {
                    _vorversatz = 1;
                }

                _versatz = _startdatum.Subtract(_termin.untersuchungsDatum).Days;
                // When the years differ by more than one, 365.25 days are subtracted for each year
                // beyond the first. A three-year difference, for example, removes 730.5.
                if (_startdatum.Year - _termin.untersuchungsDatum.Year > 1)
                {
                    _versatz = _versatz - ((_startdatum.Year - _termin.untersuchungsDatum.Year - 1) * 365.25);
                }
            }
            else
            {
                // Without a Termin, the offset is the whole days from the end date to the start
                // date, and nothing is subtracted.
                _versatz = _startdatum.Subtract(_enddatum).Days;
            }
            // For example, a width of 600 and values[3] of 30 give 20 per day. A Termin 10 days
            // before the start with duration 0 then gives Left = 20 * (10 - 1) = 180.
            Thickness _tZurueck = new Thickness()
            {
                Top = 0,
                Bottom = 0,
                Right = 0,
                Left = _erg * (_versatz - _vorversatz)
            };

            return _tZurueck;

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
