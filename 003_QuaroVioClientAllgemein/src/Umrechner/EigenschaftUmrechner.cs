/*
 * Reads one property of an object by name through reflection for a multi-binding. Position 0
 * carries the property name and position 1 the object. A null object, or a name with no matching
 * property, yields null. A failure such as a non-string name or too few values is reported to both
 * error channels and also yields null.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class EigenschaftUmrechner : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            object ergebnis = null;
            try
            {
                //Parameter Konvention: 0: Name der Eigenschaft, 1, ObjektInstanz
                string nameEigenschaft = (string)values[0];
                object objektInstanz = values[1];

                if (objektInstanz != null)
                {
                    // The name-only lookup is case-sensitive and covers public properties; an
                    // ambiguous name throws and ends in the catch below.
                    PropertyInfo eigenschaftObjektInstanz = objektInstanz.GetType().GetProperty(nameEigenschaft);
                    if (eigenschaftObjektInstanz != null)
                    {
                        ergebnis = eigenschaftObjektInstanz.GetValue(objektInstanz, null);
                    }
                }
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

            return ergebnis;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
