/*
 * Code-behind for a DialogFensterBasis dialog. The constructor loads the content defined in the
 * XAML, and nothing else is declared here.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Transfer
{
    /// <summary>
    /// Interaktionslogik für FnstrPatientenTransferExport.xaml
    /// </summary>
    public partial class FnstrPatientenTransferExport : DialogFensterBasis
    {
        public FnstrPatientenTransferExport()
        {
            // Exceptions from InitializeComponent reach BenachrichtigungFehler.meldung and then
            // Fehlermeldungen.meldungNormal, and are not rethrown, so construction completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
