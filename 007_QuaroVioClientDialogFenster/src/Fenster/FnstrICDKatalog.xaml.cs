/*
 * DialogFensterBasis dialog with no own members; its constructor only builds the XAML-declared
 * layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrICDKatalog.xaml
    /// </summary>
    public partial class FnstrICDKatalog : DialogFensterBasis
    {
        public FnstrICDKatalog()
        {
            // Loading failures are handed to BenachrichtigungFehler.meldung, then to
            // Fehlermeldungen.meldungNormal, and are not rethrown, so construction completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
