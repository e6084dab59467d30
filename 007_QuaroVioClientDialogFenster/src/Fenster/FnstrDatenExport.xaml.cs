/*
 * Code-behind for a dialog window on DialogFensterBasis. It adds no members, and its constructor
 * only loads the XAML layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDatenExport.xaml
    /// </summary>
    public partial class FnstrDatenExport : DialogFensterBasis
    {
        public FnstrDatenExport()
        {
            // An exception from InitializeComponent goes to both error reporters in turn and is
            // not rethrown, so construction completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
