/*
 * Dialog window class deriving from DialogFensterBasis; its code-behind only loads the
 * XAML-declared layout at construction.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Transfer
{
    /// <summary>
    /// Interaktionslogik für FnstrDatenabgleich.xaml
    /// </summary>
    public partial class FnstrDatenabgleich : DialogFensterBasis
    {
        public FnstrDatenabgleich()
        {
            // If InitializeComponent throws, the exception goes to both error reporters one after
            // the other and is swallowed rather than rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
