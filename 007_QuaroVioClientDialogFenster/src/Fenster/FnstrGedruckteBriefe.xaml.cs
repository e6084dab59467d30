/*
 * Dialog window built on DialogFensterBasis whose code-behind only loads the layout declared in
 * its XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrGedruckteBriefe.xaml
    /// </summary>
    public partial class FnstrGedruckteBriefe : DialogFensterBasis
    {
        public FnstrGedruckteBriefe()
        {
            // If loading the XAML throws, both error handlers receive the exception in turn, and
            // the constructor still returns an instance.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
