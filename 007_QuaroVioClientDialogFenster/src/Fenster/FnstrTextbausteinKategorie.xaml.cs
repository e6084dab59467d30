/*
 * Dialog window class deriving from DialogFensterBasis. It declares nothing beyond a constructor
 * that builds the XAML-defined content.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrTextbausteinKategorie.xaml
    /// </summary>
    public partial class FnstrTextbausteinKategorie : DialogFensterBasis
    {
        public FnstrTextbausteinKategorie()
        {
            // If InitializeComponent throws, the exception goes first to
            // BenachrichtigungFehler.meldung, then to Fehlermeldungen.meldungNormal, and does not
            // leave the constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
