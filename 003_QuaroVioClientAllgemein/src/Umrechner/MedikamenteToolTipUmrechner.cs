/*
 * Multi-binding converter that builds a tooltip text for medication. It starts from the dictionary
 * text wbMedikamente and, when exactly one value of type artMedikament is bound, appends ": " and
 * the dictionary entry for that kind. Any other input gives the bare dictionary text, and
 * exceptions are reported. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenMedikation;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class MedikamenteToolTipUmrechner : IMultiValueConverter {

        #region Methoden
        
        public object Convert(object[] values, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            // Loaded first, so the base text remains whatever the later steps do.
            string objRueckgabe = ladeZeichenKetten("wbMedikamente");
            try {
                if (values.Length == 1) {
                    artMedikament art;
                    object objWert = values[0];
                    if (objWert is artMedikament) {
                        art = (artMedikament)objWert;
                        objRueckgabe = objRueckgabe + ": " + ladeWoerterbuchEintragAusEnum(art);
                    }
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            return objRueckgabe;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
         object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion
    }

}
