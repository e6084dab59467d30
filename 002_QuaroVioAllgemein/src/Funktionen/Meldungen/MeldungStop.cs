/*
 * Stop message boxes with the wbAchtung caption, OK button, Hand icon and OK default result. Like
 * MeldungFehler, it chains overloads down to MeldungBasis.meldung, and it also offers a (text,
 * buttons) overload that keeps the default caption.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungStop : MeldungBasis
{
    /// <summary>
    /// Caption text fetched once when the class is first used.
    /// </summary>
    private static string _ueberschrift = SprachDateien.ladeZeichenKetten("wbAchtung");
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

    /// <summary>
    /// Lets a caller pick other buttons while keeping the wbAchtung caption.
    /// </summary>
    public static MessageBoxResult meldung(string nachricht, MessageBoxButton schaltflaeche)
    {
        return meldung(nachricht, _ueberschrift, schaltflaeche);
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
    /// Final overload: adds the Hand icon; a null or empty caption is handed on unchanged, unlike
    /// in MeldungFrage.
    /// </summary>
    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche,
        MessageBoxResult ergebnis)
    {
        return meldung(nachricht, ueberschrift, schaltflaeche, _bild, ergebnis);
    }
}
