/*
 * Dialog window built on DialogFensterBasis. Its code-behind declares no members and only loads
 * the layout described in the XAML during construction.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrProfilHintergrundInfo.xaml
    /// </summary>
    public partial class FnstrProfilHintergrundInfo : DialogFensterBasis
    {
        public FnstrProfilHintergrundInfo()
        {
            // If the XAML fails to load, both error reporters receive the exception in turn, and
            // the constructor returns normally without rethrowing.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
