/*
 * Builds the dialog window from its XAML markup. Errors during loading are caught in the
 * constructor and handed to two error routines instead of escaping.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using QuaroVio.Client.DialogFenster.BasisKlassen;
using QuaroVio.Client.Eingabe;
using QuaroVio.Client.Eingabe.BasisKlassen;
using QuaroVio.Client.Eingabe.Elemente;
using QuaroVio.Daten.AuswahlOptionen.Klassen.Empfaenger;
using QuaroVio.Daten.Datenstrukturen.Empfaenger.Untersuchungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using System;
using System.Windows;
using System.Windows.Controls;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrTerminAnlegen.xaml
    /// </summary>
    public partial class FnstrTerminAnlegen : DialogFensterBasis
    {
        public FnstrTerminAnlegen()
        {
            // All exceptions are caught here, so a missing resource or a broken binding in the
            // markup does not stop construction. The window may then show incomplete content.
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
