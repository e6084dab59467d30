/*
 * Shows a bound date value as a 24-hour "HH:mm" time and, when the configured language is German,
 * appends a space and the localized string under "wbUhr". A value that cannot be read as a date is
 * reported and shown in its plain string form. Converting back returns null.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.Funktionen;
using System;
using System.Globalization;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class BerichtUhrzeitUmrechner : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string bericht = System.Convert.ToString(value);
            try
            {
                // A null value becomes DateTime.MinValue here and so displays as 00:00.
                DateTime aktDatum = System.Convert.ToDateTime(value);
                bericht = string.Format("{0:HH:mm}", aktDatum);
                if (SprachAbhaengigeFunktionen.istEingestellteSpracheDeutsch(BenutzerKonfiguration.LadeSpracheinstellung()))
                {
                    bericht += " ";
                    bericht += SprachDateien.ladeZeichenKetten("wbUhr");
                }
            }
            catch (Exception ex)
            { Fehlermeldungen.meldungNormal(ex); }

            return bericht;
        }
        public object ConvertBack(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
