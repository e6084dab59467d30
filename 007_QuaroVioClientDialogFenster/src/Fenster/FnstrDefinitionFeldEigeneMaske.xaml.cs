/*
 * DialogFensterBasis dialog whose code-behind adds nothing beyond loading its XAML layout in the
 * constructor.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDefinitionFeldEigeneMaske.xaml
    /// </summary>
    public partial class FnstrDefinitionFeldEigeneMaske : DialogFensterBasis
    {
        public FnstrDefinitionFeldEigeneMaske()
        {
            // If InitializeComponent throws, the exception is reported by both error handlers and
            // swallowed, leaving a constructed window whose layout may be incomplete.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
