/*
 * Dialog window deriving from DialogFensterBasis whose code-behind adds nothing except loading its
 * XAML-declared content in the constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Kontextmenue
{
    /// <summary>
    /// Interaktionslogik für FnstrKontextMenueInformationen.xaml
    /// </summary>
    public partial class FnstrKontextMenueInformationen : DialogFensterBasis
    {
        public FnstrKontextMenueInformationen()
        {
            // If the layout fails to load, the exception reaches both error reporters in turn and
            // is swallowed, so construction still completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
