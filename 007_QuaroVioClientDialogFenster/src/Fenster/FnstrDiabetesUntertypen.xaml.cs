/*
 * Builds the dialog window from its XAML markup. Everything beyond construction comes from the
 * DialogFensterBasis base class.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Klassen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.ICD_10;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diagnosen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diagnosen.Index;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrDiabetesUntertypen.xaml
    /// </summary>
    public partial class FnstrDiabetesUntertypen : DialogFensterBasis
    {
        public FnstrDiabetesUntertypen()
        {
            // If InitializeComponent throws, the exception goes to both error routines and is then
            // swallowed. The constructor still returns, possibly with the markup only partly
            // loaded.
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
