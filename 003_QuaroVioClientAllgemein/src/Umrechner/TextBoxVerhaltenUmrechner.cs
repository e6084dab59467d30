/*
 * Multi-binding converter that picks the data template for a text box: DttmpltTextBoxNumerisch
 * when the first value is true, otherwise the plain DttmpltTextBox. When the first value is not a
 * bool, the remaining values are written as a debug line. A view model of type VmModulBasis is
 * logged through its InformationenViewModel instead. Exceptions are reported and lead to the plain
 * template. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

using QuaroVio.Allgemein.Funktionen.Ausgaben;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using static QuaroVio.Allgemein.Funktionen.SprachDateien;
using QuaroVio.Client.Allgemein.BasisKlassen.ViewModels;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class TextBoxVerhaltenUmrechner : IMultiValueConverter {

        #region Methoden
        
        public object Convert(object[] values, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            bool wertIstNumerisch = false;
            DataTemplate dataTemplate;
            try {
                bool wert;
                object objWert = values[0];
                if (objWert is bool) {
                    wert = (bool)objWert;
                    wertIstNumerisch = wert;
                } else {
                    // The debug array drops the first value, so three bound values give two
                    // entries.
                    object[] inhalte = new object[values.Length - 1];
                    for (int i = 1; i < values.Length; i++) {
                        object splObj = values[i];
                        VmModulBasis vmModul = values[i] as VmModulBasis;
                        if (vmModul != null) {
                            splObj = vmModul.InformationenViewModel;
                        }
                        inhalte[i - 1] = splObj;
                    }
                    Testausgabe.schreibeZeileDebug("TextBoxVerhaltenUmrechner - WertIstNumerisch unbekannt", inhalte);
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            // The template is loaded outside the try, so a lookup happens even after an exception.
            if (wertIstNumerisch) {
                dataTemplate = ladeRessource<DataTemplate>("DttmpltTextBoxNumerisch");
            } else {
                dataTemplate = ladeRessource<DataTemplate>("DttmpltTextBox");
            }
            return dataTemplate;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
         object parameter, System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion
    }

}
