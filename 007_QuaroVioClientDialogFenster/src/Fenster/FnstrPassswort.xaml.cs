/*
 * Code-behind for a dialog window built on DialogFensterBasis, whose constructor loads the XAML
 * layout and catches any failure, passing the exception to two error-reporting calls instead of
 * rethrowing.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrPasswort.xaml
    /// </summary>
    public partial class FnstrPassswort : DialogFensterBasis
    {
        public FnstrPassswort()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }

        }
    }
}
