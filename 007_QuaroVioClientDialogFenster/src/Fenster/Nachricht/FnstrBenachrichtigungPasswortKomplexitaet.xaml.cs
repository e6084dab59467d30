/*
 * Code-behind of a dialog window on DialogFensterBasis. It adds no members of its own, and the
 * constructor just builds the layout defined in the matching XAML.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Nachricht
{
    /// <summary>
    /// Interaktionslogik für FnstrBenachrichtigungPasswortKomplexitaet.xaml
    /// </summary>
    public partial class FnstrBenachrichtigungPasswortKomplexitaet : DialogFensterBasis
    {
        public FnstrBenachrichtigungPasswortKomplexitaet()
        {
            // An exception raised while loading the layout is passed to both error handlers in
            // turn and does not propagate, so the caller still receives an instance.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
