/*
 * Opens the modal definition window for one field of a user-defined mask and returns the edited
 * field, or null if the window is cancelled or closed without a result. The view model gets the
 * field, the list of available fields and the edit mode.
 */
using System.Collections.Generic;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken.EigeneMaskenSteuerelemente;
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufDefinitionFeldEigeneMaske
    {
        public static EigeneMaskeSteuerelement rufeDefinitionFeldEigeneMaskenAuf (EigeneMaskeSteuerelement steuerelementEigeneMaske, List<EigeneMaskeSteuerelement> listeVerfuegbareSteuerlemente,
            AuflistungenEingabemasken.modusBearbeitung artBearbeitung)
        {
            VmDefinitionFeldEigeneMaske vm = new VmDefinitionFeldEigeneMaske (
                steuerelementEigeneMaske, listeVerfuegbareSteuerlemente, artBearbeitung);

            FnstrDefinitionFeldEigeneMaske dialog = new FnstrDefinitionFeldEigeneMaske() { DataContext = vm };
            dialog.ShowDialog ();

            // Only an explicit true returns the edited control; null or false fall through to
            // null.
            if (vm.dialogErgebnis.HasValue)
            {
                if (vm.dialogErgebnis.Value)
                {
                    return vm.steuerelementBearbeitung;
                }
            }
            return null;
        }
    }
}
