/*
 * Code-behind for a DialogFensterBasis window whose constructor only loads its XAML markup.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrAnzeigeFehlanmeldungen.xaml
    /// </summary>
    public partial class FnstrAnzeigeFehlanmeldungen : DialogFensterBasis
    {
        public FnstrAnzeigeFehlanmeldungen()
        {
            // An exception from InitializeComponent goes to two error handlers and is not
            // rethrown, so the window is still constructed.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
