/*
 * Builds the dialog window by loading its XAML markup. Any load error is reported rather than
 * thrown.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Eingabe;
using QuaroVio.Client.Eingabe.BasisKlassen;
using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diabetes;
using System;
using System.Windows;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrGenotyp.xaml
    /// </summary>
    public partial class FnstrGenotyp : DialogFensterBasis
    {
        public FnstrGenotyp()
        {
            // The exception is passed to BenachrichtigungFehler.meldung first and then to
            // Fehlermeldungen.meldungNormal. The caller still gets a window object, even if that
            // object is incomplete.
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
