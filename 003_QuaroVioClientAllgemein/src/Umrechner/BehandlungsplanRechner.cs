/*
 * Formats a positive number as text with a fixed count of decimal places, taken from the converter
 * parameter or three by default. Zero or negative values show a dash. Formatting errors are
 * reported and give an empty string, and the reverse direction returns null.
 */
using System;
using System.Windows.Data;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.Umrechner {
    
    public class BehandlungsplanRechner : IValueConverter {

        #region Methoden

        public object Convert(object value, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            // A null value becomes 0 here and so ends in the dash.
            double wert = System.Convert.ToDouble(value);
            string objRueckgabe = "";
            try {
                if (wert > 0) {
                    string format = "{0:0.";
                    int anzahl = 3;
                    if (parameter != null) {
                        anzahl = System.Convert.ToInt32(parameter);
                    }
                    // With parameter 2 the loop builds "{0:0.00}", so 3.14159 shows as 3.14.
                    for (int i = 0; i < anzahl; i++) {
                        format = format + "0";
                    }
                    format = format + "}";
                    objRueckgabe = string.Format(format, wert);
                } else {
                    objRueckgabe = "-";
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            return objRueckgabe;
        }

        public object ConvertBack(object value, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion
    }

}
