/*
 * Compares a bound string with the converter parameter, giving true on equality and false
 * otherwise, and returns the parameter on the way back. A non-string parameter gives
 * DependencyProperty.UnsetValue in both directions. Obsolete with error set makes any use a
 * compile error.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    [Obsolete("Wird im Moment nicht verwendet", true)]
    [ValueConversion(typeof(string), typeof(bool))]
    public class StringBoolUmrechner : IValueConverter
    {
        public object Convert(object wert, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter is not string p)
            {
                return DependencyProperty.UnsetValue;
            }

            if (p.Equals(wert))
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object wert, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return parameter is not string p ? DependencyProperty.UnsetValue : p;
        }
    }
}
