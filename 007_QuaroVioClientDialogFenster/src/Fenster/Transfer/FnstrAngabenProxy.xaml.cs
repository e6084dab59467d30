using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster.Transfer
{
    /// <summary>
    /// Interaktionslogik für FnstrAngabenProxy.xaml
    /// </summary>
    public partial class FnstrAngabenProxy : DialogFensterBasis
    {
        public FnstrAngabenProxy()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
