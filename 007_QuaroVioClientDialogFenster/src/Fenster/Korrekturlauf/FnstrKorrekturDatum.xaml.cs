/*
 * Code-behind for a dialog window derived from DialogFensterBasis that only loads its XAML-defined
 * layout.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Korrekturlauf
{
    /// <summary>
    /// Interaktionslogik für FnstrKorrekturDatum.xaml
    /// </summary>
    public partial class FnstrKorrekturDatum : DialogFensterBasis
    {
        public FnstrKorrekturDatum()
        {
            // Exceptions from loading the XAML are handed to both error reporters one after the
            // other and swallowed, so construction completes.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
