/*
 * Code-behind of a dialog window on DialogFensterBasis; the constructor only loads the layout
 * defined in its XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrTerminumwandlung.xaml
    /// </summary>
    public partial class FnstrTerminumwandlung : DialogFensterBasis
    {
        public FnstrTerminumwandlung()
        {
            // An exception from loading the XAML is passed to both error reporters in turn and
            // swallowed, so an instance is still returned.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
