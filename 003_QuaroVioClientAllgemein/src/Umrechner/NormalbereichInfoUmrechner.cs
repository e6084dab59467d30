/*
 * Multi-binding converter that builds an info text on the normal range of a value. values[0] is
 * the label, values[1] an EinheitParameter with the bounds, and values[2] a flag read as bool.
 * When the flag is true the text gives only an upper limit. Otherwise both bounds are shown,
 * unless either equals -1, in which case the result stays empty. Any exception, such as a null
 * label, gives an empty string.
 */
using System;
using System.Windows.Data;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class NormalbereichInfoUmrechner : IMultiValueConverter {

        #region Methoden
        
        public object Convert(object[] values, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            string objRueckgabe = string.Empty;
            try {
                string bezeichnung = values[0].ToString();
                string untergrenze = string.Empty;
                string obergrenze = string.Empty;
                EinheitParameter param = values[1] as EinheitParameter;
                if (param != null) {
                    untergrenze = param.untergrenze.ToString();
                    obergrenze = param.obergrenze.ToString();
                }
                // Text other than true or false leaves the flag false.
                bool.TryParse(values[2].ToString(), out bool wertImnerlb);
                // Bounds are compared as text, so a bound of 0 is shown as a blank side.
                if (untergrenze.Equals(0.ToString())) {
                    untergrenze = "";
                }
                if (obergrenze.Equals(0.ToString())) {
                    obergrenze = "";
                }
                string normalbereich = string.Empty;
                if (wertImnerlb) {
                    // With obergrenze 5 this gives "[<5]"; with obergrenze 0 it gives "[<]".
                    normalbereich = "[<" + obergrenze + "]";
                    objRueckgabe = ladeZeichenKetten("wbNormalbereichFuer") + " " + bezeichnung + " " + normalbereich;
                } else {
                    if (!untergrenze.Equals((-1d).ToString())) {
                        if (!obergrenze.Equals((-1d).ToString())) {
                            // With bounds 2 and 5 this gives "[2 - 5]"; a lower bound of 0 gives
                            // "[ - 5]".
                            normalbereich = "[" + untergrenze + " - " + obergrenze + "]";
                            objRueckgabe = ladeZeichenKetten("wbNormalbereichFuer") + " " + bezeichnung + " " + normalbereich;
                        }
                    }
                }
            } catch (Exception) {
                objRueckgabe = "";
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
