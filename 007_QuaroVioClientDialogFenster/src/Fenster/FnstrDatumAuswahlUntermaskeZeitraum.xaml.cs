/*
 * Dialog window built on DialogFensterBasis with no logic of its own. Construction loads the
 * XAML-defined content and nothing else.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDatumAuswahlUntermaskeZeitraum.xaml
    /// </summary>
    public partial class FnstrDatumAuswahlUntermaskeZeitraum : DialogFensterBasis
    {
        public FnstrDatumAuswahlUntermaskeZeitraum()
        {
            // Exceptions raised while the XAML loads are handed to BenachrichtigungFehler.meldung
            // and Fehlermeldungen.meldungNormal, in that order, and are not propagated to the
            // caller.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
