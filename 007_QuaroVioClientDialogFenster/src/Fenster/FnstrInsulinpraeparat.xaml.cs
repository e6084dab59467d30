/*
 * Dialog window class derived from DialogFensterBasis. Its code adds nothing but loading the
 * content defined in the XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrInsulinpraeparat.xaml
    /// </summary>
    public partial class FnstrInsulinpraeparat : DialogFensterBasis
    {
        public FnstrInsulinpraeparat()
        {
            // An exception raised while the layout loads goes to both error handlers one after the
            // other and is not rethrown to the caller.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
