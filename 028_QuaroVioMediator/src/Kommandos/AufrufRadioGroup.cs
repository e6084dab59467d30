/*
 * Asks a question as a group of radio buttons in a modal dialog and maps the chosen option to a
 * MessageBoxResult. The short overload forwards with an empty replacement list; both return None
 * unless the dialog is confirmed.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.DialogFenster.Fenster.ErfassungWert;
using QuaroVio.Client.DialogFenster.ViewModels.ErfassungWert;
using System.Collections.Generic;
using System.Windows;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufRadioGroup
    {
        public static MessageBoxResult RufeRadioGroupAuf(string beschriftung, AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup)
        {
            return RufeRadioGroupAuf(beschriftung, ArtNachfrageRadioGroup, new List<string>());
        }

        public static MessageBoxResult RufeRadioGroupAuf(string beschriftung, AuflistungenNachrfageRadioGroup.artNachfrageRadioGroup ArtNachfrageRadioGroup, List<string> listeErsetzungenOptionen)
        {
            // None remains the answer on cancel or an unset result.
            MessageBoxResult ergebnis = MessageBoxResult.None;

            var vmPlz = new VmRadioGroup(beschriftung, ArtNachfrageRadioGroup, listeErsetzungenOptionen);
            new FnstrRadioGroup()
            {
                DataContext = vmPlz
            }.ShowDialog();

            if (vmPlz.dialogErgebnis.HasValue)
            {
                if (vmPlz.dialogErgebnis.Value)
                {
                    // The result is the ErgebnisNachfrage of whichever option the view model holds
                    // as selected.
                    ergebnis = vmPlz.AusgewaehlteOption.ErgebnisNachfrage;
                }
            }
            return ergebnis;
        }
    }
}
