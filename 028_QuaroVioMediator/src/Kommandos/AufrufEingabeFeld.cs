/*
 * Asks the user for one line of text in a modal window whose title and label are looked up by
 * dictionary key, with a maximum input length and an existing label passed to the view model. The
 * shorter overload passes an empty string for that label.
 */
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.Fenster.ErfassungWert;
using QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufEingabeFeld
    {
        //-------------------------------------------------------------------------------------------
        public static string rufeEingabeFeldAuf(string woerterbuchTitel, string woerterbuchBeschriftung, int laengeMaximalEingabe)
        {
            return rufeEingabeFeldAuf(woerterbuchTitel, woerterbuchBeschriftung, laengeMaximalEingabe, string.Empty);
        }

        //-------------------------------------------------------------------------------------------
        public static string rufeEingabeFeldAuf (string woerterbuchTitel, string woerterbuchBeschriftung, int laengeMaximalEingabe, string bestehendeBeschriftung)
        {
            // Variablen für die Fensteraufrufe
            VmEingabeFeld vmEingabeFeld = new VmEingabeFeld (SprachDateien.ladeZeichenKetten (woerterbuchTitel), SprachDateien.ladeZeichenKetten (woerterbuchBeschriftung), laengeMaximalEingabe, bestehendeBeschriftung);
            FnstrEingabeFeld fenster = new FnstrEingabeFeld() { DataContext = vmEingabeFeld };
            fenster.ShowDialog();

            // Only a confirmed window returns the entry; a cancelled window and a confirmed empty
            // entry both give string.Empty, so callers cannot tell them apart.
            if (vmEingabeFeld.dialogErgebnis.HasValue)
            {
                if (vmEingabeFeld.dialogErgebnis == true)
                {
                    return vmEingabeFeld.wertEingabe;
                }
            }
            return string.Empty;
        }
    }
}
