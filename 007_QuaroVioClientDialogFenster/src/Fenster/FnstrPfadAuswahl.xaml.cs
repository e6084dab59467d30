/*
 * Code-behind of a DialogFensterBasis dialog; the constructor loads the XAML-defined layout and
 * nothing else.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrPfadAuswahl.xaml
    /// </summary>
    public partial class FnstrPfadAuswahl : DialogFensterBasis
    {
        public FnstrPfadAuswahl()
        {
            // Exceptions from InitializeComponent are reported via BenachrichtigungFehler.meldung
            // and Fehlermeldungen.meldungNormal, in that order, and then swallowed.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
