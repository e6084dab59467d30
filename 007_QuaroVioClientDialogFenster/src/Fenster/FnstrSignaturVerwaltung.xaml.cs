/*
 * DialogFensterBasis dialog whose code-behind adds no members. Construction just builds the layout
 * declared in the XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrSignaturVerwaltung.xaml
    /// </summary>
    public partial class FnstrSignaturVerwaltung : DialogFensterBasis
    {
        public FnstrSignaturVerwaltung()
        {
            // Any exception during InitializeComponent goes to BenachrichtigungFehler.meldung and
            // then Fehlermeldungen.meldungNormal, and is not rethrown.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
