/*
 * Code-behind for a dialog window on DialogFensterBasis that just loads its XAML layout when
 * constructed.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrInfo.xaml
    /// </summary>
    public partial class FnstrInfo : DialogFensterBasis
    {
        public FnstrInfo()
        {
            // If InitializeComponent throws, the exception reaches both error reporters in turn
            // and does not escape the constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
