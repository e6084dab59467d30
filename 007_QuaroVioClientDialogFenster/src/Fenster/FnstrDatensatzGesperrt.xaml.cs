/*
 * Dialog window class derived from DialogFensterBasis. Its own code does nothing but build the
 * content declared in the XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDatensatzGesperrt.xaml
    /// </summary>
    public partial class FnstrDatensatzGesperrt : DialogFensterBasis
    {
        public FnstrDatensatzGesperrt()
        {
            // If loading the layout throws, the exception is passed first to
            // BenachrichtigungFehler.meldung, then to Fehlermeldungen.meldungNormal, and is not
            // rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
