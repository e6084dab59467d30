/*
 * Dialog window built on DialogFensterBasis whose constructor loads the XAML content; no other
 * members are declared.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Nachricht
{
    /// <summary>
    /// Interaktionslogik für FnstrBenachrichtigung.xaml
    /// </summary>
    public partial class FnstrBenachrichtigung : DialogFensterBasis
    {
        public FnstrBenachrichtigung()
        {
            // A failing InitializeComponent is reported via BenachrichtigungFehler.meldung, then
            // Fehlermeldungen.meldungNormal, and is not rethrown to the caller.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
