/*
 * Code-behind for a DialogFensterBasis dialog. It has no members of its own, and construction just
 * loads the XAML-defined layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrExportBenchmarkingUpload.xaml
    /// </summary>
    public partial class FnstrExportBenchmarkingUpload : DialogFensterBasis
    {
        public FnstrExportBenchmarkingUpload()
        {
            // Exceptions from InitializeComponent go first to BenachrichtigungFehler.meldung and
            // then to Fehlermeldungen.meldungNormal, and they are not rethrown afterwards.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
