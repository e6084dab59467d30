/*
 * Picks the rectangle style for a timeline line from two bound numbers. When values[1] exceeds
 * values[0] by more than one, StlRectangleZeitstrahlPunkte is loaded; otherwise
 * StlRectangleZeitstrahlDurchgezogen is loaded. For example, 2 and 5 differ by 3 and give the
 * first style, while 4 and 5 give the second.
 */
using QuaroVio.Allgemein.Funktionen;
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class ZeitstrahlLinienArtRechner : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int _auswahl;
            int _hoechstmenge;
            try
            {
                _auswahl = System.Convert.ToInt32(values[0]);
                _hoechstmenge = System.Convert.ToInt32(values[1]);
            }
            catch (Exception)
            {
                // An unconvertible value sets both numbers to 0, so the difference is 0 and
                // StlRectangleZeitstrahlDurchgezogen is used.
                _auswahl = 0;
                _hoechstmenge = 0;
            }

            Style _rueckgabe;
            if (_hoechstmenge - _auswahl > 1)
            {
                _rueckgabe = SprachDateien.ladeRessource<Style>("StlRectangleZeitstrahlPunkte");
            }
            else
            {
                _rueckgabe = SprachDateien.ladeRessource<Style>("StlRectangleZeitstrahlDurchgezogen");
            }

            return _rueckgabe;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
