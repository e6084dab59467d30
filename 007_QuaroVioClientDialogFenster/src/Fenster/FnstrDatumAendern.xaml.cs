/*
 * Code-behind for a dialog window derived from DialogFensterBasis; the constructor only loads the
 * XAML layout, and if that throws, the exception goes to two error-reporting calls while
 * construction still completes normally.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDatumAendern.xaml
    /// </summary>
    public partial class FnstrDatumAendern : DialogFensterBasis
    {
        public FnstrDatumAendern()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }

        }
    }
}
