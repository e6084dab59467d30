/*
 * Value converter that shows a whole context menu only when the menu found for the bound key
 * allows it through istKontextmenueErlaubt. The default result is Hidden, so the element keeps its
 * layout space when not shown. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KontextmenueSichtbarkeitRechner : IValueConverter {

        #region Methoden
        
        public object Convert(object value, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            Visibility objRueckgabe = Visibility.Hidden;
            try {
                if (value != null) {
                    int schluessel;
                    // The value must be a string holding an integer. A non-string throws on the
                    // cast and is reported, while text like "abc" returns Hidden directly.
                    if (!int.TryParse((string)value, out schluessel)) {
                        return objRueckgabe;
                    }
                    Kontextmenue kontextmenue = Kontextmenue.holeKontextMenue(schluessel);
                    if (kontextmenue != null) {
                        if (kontextmenue.istKontextmenueErlaubt()) {
                            objRueckgabe = Visibility.Visible;
                        }
                    }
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
