/*
 * Dialog window class deriving from DialogFensterBasis. Its only logic builds the content declared
 * in the accompanying XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDruckBlankoExemplar.xaml
    /// </summary>
    public partial class FnstrDruckBlankoExemplar : DialogFensterBasis
    {
        public FnstrDruckBlankoExemplar()
        {
            // A failing InitializeComponent is reported through both error reporters in turn and
            // swallowed, so construction still completes for the caller.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
