/*
 * Dialog window built on DialogFensterBasis whose code-behind has no members of its own. The
 * constructor merely loads the content defined in the accompanying XAML file.
 */
using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.DialogFenster.Fenster
{
    /// <summary>
    /// Interaktionslogik für FnstrUebernahmeWerteFrueherStrukturqualitaet.xaml
    /// </summary>
    public partial class FnstrUebernahmeWerteFrueherStrukturqualitaet : DialogFensterBasis
    {
        public FnstrUebernahmeWerteFrueherStrukturqualitaet()
        {
            // An exception from InitializeComponent is reported by BenachrichtigungFehler.meldung
            // and then Fehlermeldungen.meldungNormal, and is swallowed rather than propagated.
            try
            {
                InitializeComponent();
            }
            catch (Exception error) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(error); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(error); }
        }
    }
}
