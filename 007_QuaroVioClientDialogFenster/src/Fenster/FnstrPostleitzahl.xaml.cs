/*
 * Code-behind for a dialog window on DialogFensterBasis; its constructor loads the XAML layout,
 * and any exception is caught and handed to two error-reporting calls, so construction still
 * completes.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrPostleitzahl.xaml
    /// </summary>
    public partial class FnstrPostleitzahl : DialogFensterBasis
    {
        public FnstrPostleitzahl()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }

        }
    }
}
