using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Zeichenketten;
using System;
using System.Linq;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class ZeichenkettenersetzungUmrechner : IMultiValueConverter
    {
        /// <summary>
        /// Held as a field because entferneElement works on it, so one shared instance is not safe
        /// across bindings converting at once.
        /// </summary>
        private object[] arrParameter;
        private void entferneElement(int index)
        {
            // Element löschen
            arrParameter = arrParameter
                                .Where((val, idx) => idx != index)
                                .ToArray();
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string _rueckgabe = string.Empty;
            string _ursprung = string.Empty;
            // Takes the binding's own array; entferneElement builds a new array, so the binding's
            // values are left unchanged.
            arrParameter = values;

            try
            {
                if (parameter is string p) // hat der Umwandlung einen Parameter, wird es wie folgt ausgewertet
                {
                    _ursprung = p;// Wird der Parameter einmalig überreicht, so muss laufend der Wert und der Ursprung drinne stehen
                }
                else // es wird auch ein String-Wert in der Mehrfachbindung mitgegeben, wenn kein Index0 besteht, muss eine Sicherheitsabfrage erstellt werden
                {
                    // Without a string parameter the template is the first bound value and is
                    // removed, so only the replacement values reach ersetzeZeichenkette.
                    _ursprung = (string)arrParameter[0]; // Ursprung steht aber immer im Index0
                    entferneElement(0);
                }


                _rueckgabe = ZeichenkettenErsetzung.ersetzeZeichenkette(_ursprung, arrParameter);
            }
            catch (Exception ex)
            {
                // On error the empty string is shown instead of a partial text.
                Fehlermeldungen.meldungNormal(ex);
            }

            return _rueckgabe;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
