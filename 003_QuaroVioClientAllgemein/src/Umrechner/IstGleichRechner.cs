/*
 * Binding converter that returns true only when the bound value equals the converter parameter and
 * both are double, both int or both string. Every other pairing returns false, and ConvertBack
 * returns null.
 */
using System;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner {
    
    public class IstGleichRechner : IValueConverter {

        #region Methoden

        public object Convert(object wert, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            if (wert is double) {
                double gleich2;
                double gleich1 = (double)wert;
                // Doubles are compared with exact equality, so 0.1 + 0.2 does not match 0.3.
                if (parameter is double) {
                    gleich2 = (double)parameter;
                    return gleich1 == gleich2;
                }
            }
            if (wert is int) {
                int gleich2;
                int gleich1 = (int)wert;
                // No conversion across types: an int 5 with the string "5" as parameter falls
                // through and returns false.
                if (parameter is int) {
                    gleich2 = (int)parameter;
                    return gleich1 == gleich2;
                }
            }
            string gleich1NEU = wert as string;
            if (gleich1NEU != null) {
                string gleich2 = parameter as string;
                if (gleich2 != null) {
                    return gleich1NEU == gleich2;
                }
            }
            return false;
        }

        public object ConvertBack(object wert, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion
    }

}
