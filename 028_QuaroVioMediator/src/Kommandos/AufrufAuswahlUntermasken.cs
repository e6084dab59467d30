/*
 * Opens a modal window for choosing dependent sub-masks of examination records, titled for either
 * a date change or a deletion, and returns the list the window worked on. The input is copied into
 * a new list, so the caller's own list is never handed to the window.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Client.DialogFenster.Fenster;
using QuaroVio.Client.DialogFenster.ViewModels;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufAuswahlUntermasken
    {
        //----------------------------------------------------------------------
        public static BasisUntersuchungsdatenPatientListe rufeFensterAuswahlMaskenAbhaengigAuf (
                BasisUntersuchungsdatenPatientListe lst, AuflistungenEingabemasken.modusAufruf modus)
        {
            BasisUntersuchungsdatenPatientListe rueckgabe = new BasisUntersuchungsdatenPatientListe ();

            // Null or empty input returns the empty list at once, without showing a window.
            if (lst == null || lst.Count == 0)
            {
                return rueckgabe;
            }
            else
            {
                rueckgabe.AddRange (lst);
            }

            // The view model gets the very list instance returned below, so its contents after the
            // dialog closes are what the caller receives.
            VmAuswahlMaskenAbhaengig viewModel = new VmAuswahlMaskenAbhaengig (rueckgabe);

            // Editing preselects entries by default and deleting does not; any other mode leaves
            // the labels and default selection unset here.
            switch (modus)
            {
                case AuflistungenEingabemasken.modusAufruf.bearbeiten:
                    viewModel.standardWertAusgewaehlt = true;
                    viewModel.beschriftungTitelFenster = SprachDateien.ladeZeichenKetten ("wbUntersuchungsdatumAenderung");
                    viewModel.beschriftungFenster = SprachDateien.ladeZeichenKetten ("wbMeldungDatumAendernUntermaskeAnpassung");
                break;

                case AuflistungenEingabemasken.modusAufruf.loeschen:
                    viewModel.standardWertAusgewaehlt = false;
                    viewModel.beschriftungTitelFenster = SprachDateien.ladeZeichenKetten ("wbTerminLoeschen");
                    viewModel.beschriftungFenster = SprachDateien.ladeZeichenKetten ("wbMeldungLoeschenUntermaske");
                break;
            }
            
            FnstrAuswahlMaskenAbhaengig tmpFenster = new FnstrAuswahlMaskenAbhaengig () { DataContext = viewModel };
            tmpFenster.ShowDialog ();
            tmpFenster.Close ();

            return rueckgabe;
        }
    }
}
