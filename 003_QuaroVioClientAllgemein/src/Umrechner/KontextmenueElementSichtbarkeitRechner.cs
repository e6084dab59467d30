/*
 * Multi-binding converter that decides whether one entry of a context menu is shown. The first
 * value is the integer key of a context menu, looked up with Kontextmenue.holeKontextMenue. The
 * second value names the entry kind, which selects the matching flag of that menu. The result is
 * Visible only when that flag is set. A null or non-int key, an unknown menu, a wrong kind or an
 * exception all give Collapsed, and exceptions are reported. ConvertBack returns null.
 */
using System;
using System.Windows;
using System.Windows.Data;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Allgemein.Erweiterungen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Kontextmenue;

namespace QuaroVio.Client.Allgemein.Umrechner {

    public class KontextmenueElementSichtbarkeitRechner : IMultiValueConverter {

        #region Methoden
        
        public object Convert(object[] values, Type targetType, 
         object parameter, System.Globalization.CultureInfo culture) {
            // Collapsed rather than Hidden, so an entry that is not shown takes no layout space.
            Visibility objRueckgabe = Visibility.Collapsed;
            try {
                int schluessel;
                Kontextmenue kontextmenue;
                if (values[0] != null) {
                    object objElement = values[0];
                    if (objElement is int) {
                        schluessel = (int)objElement;
                    } else {
                        return objRueckgabe;
                    }
                    kontextmenue = Kontextmenue.holeKontextMenue(schluessel);
                    if (kontextmenue != null) {
                        // values[1] is only read once a menu was found, so a one-value array
                        // causes no error as long as the key is null, non-int or unknown.
                        object objElementKon = values[1];
                        if (objElementKon is kontextmenueElemente) {
                            kontextmenueElemente elementKontextmenue = (kontextmenueElemente)objElementKon;
                            bool istSichtbar = false;
                            switch (elementKontextmenue) {
                            case kontextmenueElemente.informationen:
                                istSichtbar = kontextmenue.informationen;
                                break;
                            case kontextmenueElemente.verlauftabelle:
                                istSichtbar = kontextmenue.verlaufTabelle;
                                break;
                            case kontextmenueElemente.hintergrund:
                                istSichtbar = kontextmenue.hintergrund;
                                break;
                            case kontextmenueElemente.umrechnen:
                                istSichtbar = kontextmenue.umrechnung;
                                // The conversion entry stays hidden for the menu keys 57 and 683
                                // even when their umrechnung flag is set.
                                if (kontextmenue.schluessel.inListe(new int[] { 57, 683 })) {
                                    istSichtbar = false;
                                }
                                break;
                            case kontextmenueElemente.aenderungen:
                                istSichtbar = kontextmenue.aenderungen;
                                break;
                            case kontextmenueElemente.memoanzeige:
                                istSichtbar = kontextmenue.memoAnzeige;
                                break;
                            // Unlisted kinds leave istSichtbar false and so give Collapsed.
                            default:
                                break;
                            }
                            if (istSichtbar) {
                                objRueckgabe = Visibility.Visible;
                            }
                        }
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
