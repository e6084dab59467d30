/*
 * Code-behind for a DialogFensterBasis window whose constructor only loads its XAML markup.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.ErfassungWert
{
    /// <summary>
    /// Interaktionslogik für FnstrEingabeDatum.xaml
    /// </summary>
    public partial class FnstrEingabeDatum : DialogFensterBasis
    {
        public FnstrEingabeDatum()
        {
            // An exception from InitializeComponent goes to two error handlers and is not
            // rethrown, so construction still completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
