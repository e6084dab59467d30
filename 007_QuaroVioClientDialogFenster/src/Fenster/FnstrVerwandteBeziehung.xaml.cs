/*
 * Dialog window class derived from DialogFensterBasis. The constructor builds the XAML-declared
 * layout, and no other logic is declared.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrVerwandteBeziehung.xaml
    /// </summary>
    public partial class FnstrVerwandteBeziehung : DialogFensterBasis
    {
        public FnstrVerwandteBeziehung()
        {
            // A failure in InitializeComponent goes to both error handlers one after the other and
            // does not escape, so the caller still gets an instance.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
