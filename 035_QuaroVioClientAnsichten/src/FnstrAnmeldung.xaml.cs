using QuaroVio.Client.Allgemein.BasisKlassen;
using System;

namespace QuaroVio.Client.Ansichten
{
    /// <summary>
    /// Anmeldefenster beim Programmstart (DataContext: VmAnmeldung). Der Anmeldebefehl bekommt das
    /// Passwortfeld als Parameter.
    /// </summary>
    public partial class FnstrAnmeldung : DialogFensterBasis
    {
        public FnstrAnmeldung()
        {
            try { InitializeComponent(); } catch (Exception exc) { QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(exc); QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(exc); }
        }
    }
}
