/*
 * Dialog window class on DialogFensterBasis. Its only own logic builds the content described in
 * the XAML when the window is created.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Kontextmenue
{
    /// <summary>
    /// Interaktionslogik für FnstrKontextMenueVerlaufTabelle.xaml
    /// </summary>
    public partial class FnstrKontextMenueVerlaufTabelle : DialogFensterBasis
    {
        public FnstrKontextMenueVerlaufTabelle()
        {
            // If InitializeComponent throws, BenachrichtigungFehler.meldung and then
            // Fehlermeldungen.meldungNormal receive the exception, and it does not leave the
            // constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
