/*
 * Multi-binding converter that packs a context menu element, an integer key and an optional
 * UIElement into one struktKontextmenue. It returns null when the first value is not a
 * kontextmenueElemente or the second is not an int. Any exception is reported and also yields
 * null. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Allgemein.Strukturen;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KommandoParameterKontextmenue : IMultiValueConverter {

       

        #region Methoden
        
        public object Convert(object[] values, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            object objRueckgabe;
            try {
                kontextmenueElemente element;
                object objElement = values[0];
                if (objElement is kontextmenueElemente) {
                    element = (kontextmenueElemente)objElement;
                } else {
                    return null;
                }
                int schluessel;
                object objSchluessel = values[1];
                if (objSchluessel is int) {
                    schluessel = (int)objSchluessel;
                } else {
                    return null;
                }
                UIElement uielementFeld = null;
                // The third value is optional; with only two values the struct gets a null field.
                if (values.Length > 2) {
                    if (values[2] != null) {
                        // A non-null third value that is not a UIElement throws on this cast and
                        // ends in the null result.
                        uielementFeld = (UIElement)values[2];
                    }
                }
                objRueckgabe = new struktKontextmenue(element, schluessel, uielementFeld);
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
                objRueckgabe = null;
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
