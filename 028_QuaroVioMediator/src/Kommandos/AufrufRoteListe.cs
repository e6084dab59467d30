/*
 * Opens a drug selection dialog and returns the chosen preparations without duplicates, or null
 * when the dialog is cancelled, nothing was chosen or an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaroVio.Allgemein.Funktionen;
using QuaroVio.Allgemein.Funktionen.FehlerBehandlung;
using QuaroVio.Allgemein.Funktionen.Meldungen;
using QuaroVio.Client.Allgemein.EreignisAnhaeufung;
using QuaroVio.Client.DialogFenster.Fenster;
using ViewModel = QuaroVio.Client.DialogFenster.ViewModels;

namespace QuaroVio.Mediator.Kommandos
{
    public class AufrufRoteListe
    {
        public static List<RoteListePraeparatAuswahl> RufeRoteListeAuf()
        {
            List<RoteListePraeparatAuswahl> ergebnis = null;

            try
            {
                var vmPlz = new ViewModel.VmAuswahlRoteListe();
                new FnstrAuswahlRoteListe()
                {
                    DataContext = vmPlz
                }.ShowDialog();
                if (vmPlz.dialogErgebnis.HasValue)
                {
                    if (vmPlz.dialogErgebnis.Value)
                        if (vmPlz.ausgewaehltePraeparate != null)
                            ergebnis = vmPlz.ausgewaehltePraeparate.Distinct().ToList();
                }
            }
            catch (Exception ex)
            {
                // Any exception while building or showing the dialog raises a user message, is
                // handed to Fehlermeldungen.meldungNormal and is not rethrown, so the caller gets
                // null.
                MeldungFehler.meldung(SprachDateien.ladeZeichenKetten("wbMeldungFehlerAuswahlMedikament"));
                Fehlermeldungen.meldungNormal(ex);
            }

            return ergebnis;
        }
    }
}
