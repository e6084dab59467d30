/*
 * Code-behind for a context-menu dialog on DialogFensterBasis. It declares no own members, and
 * construction only loads the layout defined in the XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Kontextmenue
{
    /// <summary>
    /// Interaktionslogik für FnstrKontextMenueAenderungsHistorie.xaml
    /// </summary>
    public partial class FnstrKontextMenueAenderungsHistorie : DialogFensterBasis
    {
        public FnstrKontextMenueAenderungsHistorie()
        {
            // Exceptions from InitializeComponent are passed to BenachrichtigungFehler.meldung and
            // then Fehlermeldungen.meldungNormal, and they are not rethrown to the caller.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
