/*
 * Code-behind for a dialog window derived from DialogFensterBasis whose only logic is loading the
 * XAML content in the constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrProtokollEinsicht.xaml
    /// </summary>
    public partial class FnstrProtokollEinsicht : DialogFensterBasis
    {
        public FnstrProtokollEinsicht()
        {
            // A failing InitializeComponent is reported by both error handlers one after the other
            // and is not propagated further.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
