/*
 * Builds the menu's XAML-defined content and, if that throws, passes the exception to two
 * error-reporting calls instead of letting it propagate.
 */
using System;

namespace QuaroVio.Client.Hauptfenster.Menues
{
    public partial class MnHauptfenster
    {
        public MnHauptfenster()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The constructor returns normally after both calls, so callers get an instance
                // even when component setup failed.
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.BenachrichtigungFehler.meldung(ex);
                QuaroVio.Allgemein.Funktionen.FehlerBehandlung.Fehlermeldungen.meldungNormal(ex);
            }
        }
    }
}
