/*
 * Code-behind of a dialog window derived from DialogFensterBasis. The constructor loads the XAML
 * content, and no other logic is declared here.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrGrafikBasalrate.xaml
    /// </summary>
    public partial class FnstrGrafikBasalrate : DialogFensterBasis
    {
        public FnstrGrafikBasalrate()
        {
            // An exception from InitializeComponent is passed to both error reporters in order and
            // is swallowed rather than propagated.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
