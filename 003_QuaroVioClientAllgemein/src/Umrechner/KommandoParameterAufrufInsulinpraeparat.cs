/*
 * Packs two bound enum values, the prior recommendation and the insulin therapy kind, into a
 * struktAufrufInsulinpraeparat. Null values fall back to KeinWert and mischinsulin.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.Strukturen;
using System;
using System.Globalization;
using System.Windows.Data;

namespace QuaroVio.Client.Allgemein.Umrechner
{
    public class KommandoParameterAufrufInsulinpraeparat : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var aufrufBisherEmpf = AuflistungenInsulinTherapie.bisherEmpfohlen.KeinWert;
            var aufrufArtPraeparat = AuflistungenInsulinTherapie.artInsulinTherapie.mischinsulin;
            try
            {
                // A value of another type or a missing position throws. The error is reported, and
                // the struct is still built from whatever was read before: a valid position 0 with
                // a string at position 1 gives that recommendation with mischinsulin.
                if (values[0] != null)
                {
                    aufrufBisherEmpf = (AuflistungenInsulinTherapie.bisherEmpfohlen)values[0];
                }
                if (values[1] != null)
                {
                    aufrufArtPraeparat = (AuflistungenInsulinTherapie.artInsulinTherapie)values[1];
                }
            }
            catch (Exception ex)
            {
                BenachrichtigungFehler.meldung(ex);
                Fehlermeldungen.meldungNormal(ex);
            }

            return new struktAufrufInsulinpraeparat(aufrufBisherEmpf, aufrufArtPraeparat);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
