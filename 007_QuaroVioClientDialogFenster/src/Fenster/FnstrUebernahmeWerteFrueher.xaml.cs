/*
 * Code-behind for a DialogFensterBasis dialog. Its only logic loads the layout declared in the
 * XAML when the window is constructed.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrUebernahmeWerteFrueher.xaml
    /// </summary>
    public partial class FnstrUebernahmeWerteFrueher : DialogFensterBasis
    {
        public FnstrUebernahmeWerteFrueher()
        {
            // Exceptions raised while loading the layout reach both error handlers in order and
            // are not rethrown, so construction completes normally.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
