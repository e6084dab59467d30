/*
 * Multi-binding converter that picks the caption of a context menu entry. It needs three values in
 * order: the KontextmenueElement holding the texts, the kontextmenueElemente kind, and the
 * UIElement the menu belongs to. If any of them is missing or of the wrong type, the result is an
 * empty string. Most kinds show the long label bezeichnungLang, while the background entry
 * switches between two texts depending on the field's state. Exceptions, such as an array with
 * fewer than three values, are reported and also give an empty string.
 */
using System;
using System.Windows;
using System.Windows.Data;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Client.Allgemein.Eigenschaften;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Kontextmenue;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KontextmenueElementBeschriftungRechner : IMultiValueConverter {

        #region Methoden
        
        /// <summary>
        /// Returns textAlternativ when Steuerelement.PruefeFeldImHintergrund reports the field as
        /// in the background, else bezeichnungLang, so the same entry reads differently depending
        /// on that state.
        /// </summary>
        private string holeBeschriftungHintergrund(KontextmenueElement elementKontextmenue,
         UIElement uiElement) {
            if (Steuerelement.PruefeFeldImHintergrund(uiElement)) {
                return elementKontextmenue.textAlternativ;
            } else {
                return elementKontextmenue.bezeichnungLang;
            }
        }

        public object Convert(object[] values, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            string objRueckgabe = string.Empty;
            try {
                KontextmenueElement elementKontextmenue = values[0] as KontextmenueElement;
                if (elementKontextmenue == null) {
                    return objRueckgabe;
                }
                kontextmenueElemente element;
                object objElement = values[1];
                if (objElement is kontextmenueElemente) {
                    element = (kontextmenueElemente)objElement;
                } else {
                    return objRueckgabe;
                }
                UIElement uiElement = values[2] as UIElement;
                if (uiElement == null) {
                    return objRueckgabe;
                }
                switch (element) {
                case kontextmenueElemente.informationen:
                    objRueckgabe = elementKontextmenue.bezeichnungLang;
                    break;
                case kontextmenueElemente.verlauftabelle:
                    objRueckgabe = elementKontextmenue.bezeichnungLang;
                    break;
                // Only this kind uses the UIElement, yet the null check on it above applies to all
                // kinds.
                case kontextmenueElemente.hintergrund:
                    objRueckgabe = holeBeschriftungHintergrund(elementKontextmenue, uiElement);
                    break;
                case kontextmenueElemente.umrechnen:
                    objRueckgabe = elementKontextmenue.bezeichnungLang;
                    break;
                case kontextmenueElemente.aenderungen:
                    objRueckgabe = elementKontextmenue.bezeichnungLang;
                    break;
                case kontextmenueElemente.memoanzeige:
                    objRueckgabe = elementKontextmenue.bezeichnungLang;
                    break;
                // An element kind not listed here keeps the empty caption.
                default:
                    break;
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
            }
            return objRueckgabe;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
         System.Globalization.CultureInfo culture) {
            return null;
        }

        #endregion

    }

}
