/*
 * Loads the dialog's XAML markup when the window is created. A load failure is reported through
 * both error routines and is not rethrown.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Eingabe;
using QuaroVio.Client.Eingabe.BasisKlassen;
using System;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrSpracheinstellungen.xaml
    /// </summary>
    public partial class FnstrSpracheinstellungen : DialogFensterBasis
    {
        public FnstrSpracheinstellungen()
        {
            // After the catch the window exists but may lack controls from the markup. The caller
            // gets no signal that loading failed.
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
