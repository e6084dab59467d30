/*
 * Code-behind of a DialogFensterBasis dialog: the XAML holds the layout, and this constructor just
 * loads it.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDatensicherung.xaml
    /// </summary>
    public partial class FnstrDatensicherung : DialogFensterBasis
    {
        public FnstrDatensicherung()
        {
            // A failure in InitializeComponent is reported through both error handlers and then
            // swallowed, so the caller still receives an instance.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
