/*
 * Multi-binding converter that decides whether a command is attached to a mouse input binding. It
 * expects exactly three values: the RelayCommand, the MouseGesture and a suchmaske value. The
 * command is passed through only for a left double click in any mask other than Kuratoren. In
 * every other case it returns DependencyProperty.UnsetValue, WPF's signal that the converter
 * produced no value. Exceptions are reported through both error channels.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenSuche;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KommandoInputBindingSuche : IMultiValueConverter {

        

        #region Methoden
        
        public object Convert(object[] values, Type targetType,
         object parameter, System.Globalization.CultureInfo culture) {
            // Default result for a wrong count, wrong types, other mouse actions or the Kuratoren
            // mask.
            object objRueckgabe = DependencyProperty.UnsetValue;
            try {
                if (values != null) {
                    if (values.Length == 3) {
                        RelayCommand commando = values[0] as RelayCommand;
                        if (commando != null) {
                            MouseGesture mouseGesture = values[1] as MouseGesture;
                            if (mouseGesture != null) {
                                suchmaske maske;
                                object wert = values[2];
                                if (wert is suchmaske) {
                                    maske = (suchmaske)wert;
                                    if (mouseGesture.MouseAction == MouseAction.LeftDoubleClick) {
                                        // Kuratoren gets no double-click command even when one is
                                        // bound.
                                        if (maske == suchmaske.Kuratoren) {
                                            objRueckgabe = DependencyProperty.UnsetValue;
                                        } else {
                                            objRueckgabe = commando;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                Fehlermeldungen.meldungNormal(ex);
                BenachrichtigungFehler.meldung(ex);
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
