/*
 * Code-behind of a dialog window on DialogFensterBasis. The constructor loads the XAML content,
 * and the class declares no further members.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDiabetesTyp3Kategorie.xaml
    /// </summary>
    public partial class FnstrDiabetesTyp3Kategorie : DialogFensterBasis
    {
        public FnstrDiabetesTyp3Kategorie()
        {
            // Any exception during layout loading is passed to BenachrichtigungFehler.meldung and
            // then Fehlermeldungen.meldungNormal, and it does not leave the constructor.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
