/*
 * Code-behind of a DialogFensterBasis dialog; its constructor loads the XAML layout, and no
 * further members exist.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Kontextmenue
{
    /// <summary>
    /// Interaktionslogik für FnstrKontextMenueMemoWerte.xaml
    /// </summary>
    public partial class FnstrKontextMenueMemoWerte : DialogFensterBasis
    {
        public FnstrKontextMenueMemoWerte()
        {
            // An exception during InitializeComponent is reported through both error handlers in
            // order and not rethrown, leaving a constructed window.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
