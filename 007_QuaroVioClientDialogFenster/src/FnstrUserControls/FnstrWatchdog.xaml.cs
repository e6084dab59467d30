/*
 * Code-behind of a dialog on DialogFensterBasis whose only logic loads the layout declared in its
 * XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.FnstrUserControls
{
    /// <summary>
    /// Interaktionslogik für FnstrWatchdog.xaml
    /// </summary>
    public partial class FnstrWatchdog : DialogFensterBasis
    {
        public FnstrWatchdog()
        {
            // If InitializeComponent throws, both error reporters receive the exception in order,
            // and it does not escape the constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
