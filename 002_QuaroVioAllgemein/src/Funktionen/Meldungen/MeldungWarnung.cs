/*
 * Warning message boxes. Overloads fill in a wbWarnungDPV caption, OK button and OK default
 * result, add the Exclamation icon last, and end in MeldungBasis.meldung.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungWarnung : MeldungBasis
{
    /// <summary>
    /// Caption text fetched once when the class is first used.
    /// </summary>
    private static string _ueberschrift = SprachDateien.ladeZeichenKetten("wbWarnungDPV");
    private static MessageBoxButton _schaltflaeche = MessageBoxButton.OK;
    private static MessageBoxImage _bild = MessageBoxImage.Exclamation;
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

    /// <summary>
    /// The only place the Exclamation icon is added; a null or empty caption is passed on
    /// unchanged.
    /// </summary>
    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche,
        MessageBoxResult ergebnis)
    {
        return meldung(nachricht, ueberschrift, schaltflaeche, _bild, ergebnis);
    }
}
