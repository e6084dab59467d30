/*
 * WPF value converter that reports whether the bound value equals the converter parameter.
 * Converting back, it writes the parameter to the source only when the target value is true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Konvertierungen
{
    [ValueConversion(typeof(object), typeof(bool))]
    public class ObjectBoolUmrechner : IValueConverter
    {
        public object Convert(object wert, Type targetType, object parameter, CultureInfo culture)
        {
            // Without a parameter there is nothing to compare, so the binding receives UnsetValue
            // instead of a bool.
            if (parameter == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Equals is called on the parameter, so a null bound value yields false instead of
            // throwing.
            return parameter.Equals(wert);
        }

        public object ConvertBack(object wert, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Checked writes the parameter back as the new source value; unchecked leaves the
            // source untouched.
            return true.Equals(wert) ? parameter : Binding.DoNothing;
        }
    }
}
