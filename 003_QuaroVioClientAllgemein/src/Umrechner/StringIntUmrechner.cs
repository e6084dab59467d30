/*
 * Converts bound text to an int, giving 0 for null, non-string or unparsable input. The reverse
 * direction ignores the edited value and returns the converter parameter if it is a string, else
 * DependencyProperty.UnsetValue.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner {

    [ValueConversion(typeof(string), typeof(int))]
    public class StringIntUmrechner : IValueConverter {

        #region Methoden
        
        public object Convert(object wert, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            int zahl = 0;
            string text = wert as string;
            if (text != null) {
                if (int.TryParse(text, out int wertNeu)) {
                    zahl = wertNeu;
                }
            }
            return zahl;
        }

        public object ConvertBack(object wert, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            string rueckgabe = parameter as string;
            if (rueckgabe != null) {
                return rueckgabe;
            } else {
                // UnsetValue is WPF's signal that the converter produced no value.
                return DependencyProperty.UnsetValue;
            }
        }

        #endregion
    }
}
