/*
 * Dialog window built on DialogFensterBasis. It has no own members, and its constructor merely
 * loads the XAML-defined layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Transfer
{
    /// <summary>
    /// Interaktionslogik für FnstrPatientenVergleich.xaml
    /// </summary>
    public partial class FnstrPatientenVergleich : DialogFensterBasis
    {
        public FnstrPatientenVergleich()
        {
            // A failure while loading the XAML is reported by both error handlers in turn and
            // swallowed, so the constructor returns an instance.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
