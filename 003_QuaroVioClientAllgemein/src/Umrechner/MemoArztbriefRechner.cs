/*
 * Computes a pixel GridLength for one of two columns from three bound values: the text, a column
 * switch (1 or any other number) and an edit marker. A marker of "_" or an empty marker counts as
 * not being edited.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    /// <summary>
    /// Vergrößert/verkleinert die Breite eines Feldes, je nachdem ob es bearbeitet werden kann oder nicht bzw. 
    /// ihm mehr Raum gegeben werden soll, 
    /// da der Freitext aufgrund von mehreren Zeilen mehr Platz benötigt
    /// </summary>
    public class MemoArztbriefRechner : IMultiValueConverter
    {
        const double MAXBREITESPALTE = 650;
        const double MINBREITESPALTE = 0;

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            GridLength _substitute;
            _substitute = new GridLength();
            GridLengthConverter c = new GridLengthConverter();

            string _wert = string.Empty;
            if (values[0] != null)
            {
                _wert = values[0].ToString();
            }

            // Convert.ToInt32 turns null into 0, which selects the other column. The values array
            // needs at least three entries.
            int _spalteMinMax = System.Convert.ToInt32(values[1]);
            string _sBearbeitetWird = string.Empty;
            if (values[2] != null)
            {
                _sBearbeitetWird = values[2].ToString();
            }

            // When not being edited, column 1 collapses to 0 and the other column gets 650. For
            // example, values {"abc", 2, "_"} give 650.
            if (_sBearbeitetWird.Equals("_") || string.IsNullOrEmpty(_sBearbeitetWird))
            {
                if (_spalteMinMax == 1)
                {
                    _substitute = (GridLength)c.ConvertFrom(MINBREITESPALTE);
                }
                else
                {
                    _substitute = (GridLength)c.ConvertFrom(MAXBREITESPALTE);
                }
            }
            else if (_wert.Length > 0)
            {
                if (_spalteMinMax == 1)
                {
                    _substitute = (GridLength)c.ConvertFrom(250d);
                }
                else
                {
                    _substitute = (GridLength)c.ConvertFrom(350d);
                }
            }
            else if (_spalteMinMax == 1)
            {
                _substitute = (GridLength)c.ConvertFrom(MAXBREITESPALTE);
            }
            else
            {
                _substitute = (GridLength)c.ConvertFrom(MINBREITESPALTE);
            }

            return _substitute;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
