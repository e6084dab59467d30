/*
 * Error message boxes. Each overload fills the caption, buttons or default result it is not given
 * from the static defaults: dictionary caption wbFehlerDPV, OK button, Hand icon and OK result. It
 * then passes on to a longer overload until the four-argument one hands all five values to
 * MeldungBasis.meldung.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungFehler : MeldungBasis
{
    /// <summary>
    /// Resolved once when the class is first used, so every later message keeps that caption text.
    /// </summary>
    private static string _ueberschrift = SprachDateien.ladeZeichenKetten("wbFehlerDPV");
    private static MessageBoxButton _schaltflaeche = MessageBoxButton.OK;
    private static MessageBoxImage _bild = MessageBoxImage.Hand;
    private static MessageBoxResult _ergebnis = MessageBoxResult.OK;

    public static MessageBoxResult meldung(string nachricht)
    {
        return meldung(nachricht, _ueberschrift);
    }

    public static MessageBoxResult meldung(string nachricht, string ueberschrift)
    {
        return meldung(nachricht, ueberschrift, _schaltflaeche);
    }

    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche)
    {
        return meldung(nachricht, ueberschrift, schaltflaeche, _ergebnis);
    }

    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxResult ergebnis)
    {
        return meldung(nachricht, ueberschrift, _schaltflaeche, ergebnis);
    }

    public static MessageBoxResult meldung(string nachricht, MessageBoxButton schaltflaeche, MessageBoxResult ergebnis)
    {
        return meldung(nachricht, _ueberschrift, schaltflaeche, ergebnis);
    }

    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche,
        MessageBoxResult ergebnis)
    {
        return meldung(nachricht, ueberschrift, schaltflaeche, _bild, ergebnis);
    }
}
