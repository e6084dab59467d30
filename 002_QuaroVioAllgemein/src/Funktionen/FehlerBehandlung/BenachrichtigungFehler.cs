/*
 * Shows errors to the user through MeldungFehler, from a SprachDateien dictionary key, a ready
 * text or an exception's full ToString output; every path checks anzeigeFehlermeldung first and
 * shows nothing when no WPF Application object exists.
 */
using System;
using System.Windows;
using QuaroVio.Allgemein.Funktionen.Meldungen;

namespace QuaroVio.Allgemein.Funktionen.FehlerBehandlung;

public class BenachrichtigungFehler
{
    public static void meldungWoerterbucheintrag(string eintragWoerterbuch)
    {
        meldungZeichenkette(SprachDateien.ladeZeichenKetten(eintragWoerterbuch));
    }

    public static void meldungZeichenkette(string meldung)
    {
        if (anzeigeFehlermeldung())
            MeldungFehler.meldung(meldung);
    }

    public static void meldung(Exception ex)
    {
        if (anzeigeFehlermeldung())
            MeldungFehler.meldung(ex.ToString());
    }

    private static bool anzeigeFehlermeldung()
    {
        bool anzeigen = true;

        // If reading Application.Current throws, anzeigen keeps its default of true and the
        // exception only goes to the trace log through Fehlermeldungen.
        try
        {
            anzeigen = Application.Current != null;
        }
        catch (Exception ex)
        {
            Fehlermeldungen.meldungNormal(ex);
        }

        return anzeigen;
    }
}
