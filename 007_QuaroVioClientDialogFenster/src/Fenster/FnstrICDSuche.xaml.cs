/*
 * Creates the dialog by loading its XAML markup inside a guard. A load failure is handed to the
 * error routines, and no exception reaches the code that creates the window.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Eingabe;
using QuaroVio.Client.Eingabe.BasisKlassen;
using QuaroVio.Client.Eingabe.Elemente;
using QuaroVio.Client.Klassen.WpfFenster;
using QuaroVio.Client.NetzwerkVerarbeitung;
using QuaroVio.Daten.Datenstrukturen.ICD_10;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrICDSuche.xaml
    /// </summary>
    public partial class FnstrICDSuche : DialogFensterBasis
    {
        public FnstrICDSuche()
        {
            // Because the catch is broad, any exception type from InitializeComponent ends here.
            // Named controls that were never created may be null afterwards.
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
