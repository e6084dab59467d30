/*
 * Code-behind of a dialog window on DialogFensterBasis that only loads its XAML layout at
 * construction.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrUpdate.xaml
    /// </summary>
    public partial class FnstrUpdate : DialogFensterBasis
    {
        public FnstrUpdate()
        {
            // If loading the XAML throws, both error reporters receive the exception in turn, and
            // it is not rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
