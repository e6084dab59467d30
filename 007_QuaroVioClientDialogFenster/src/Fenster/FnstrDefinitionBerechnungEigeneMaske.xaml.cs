/*
 * Code-behind for a dialog window derived from DialogFensterBasis. Its only step is loading the
 * markup-defined layout when the window is constructed.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDefinitionBerechnungEigeneMaske.xaml
    /// </summary>
    public partial class FnstrDefinitionBerechnungEigeneMaske : DialogFensterBasis
    {
        public FnstrDefinitionBerechnungEigeneMaske()
        {
            // An exception from InitializeComponent reaches both error reporters one after the
            // other and is not rethrown, so the constructor returns normally.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
