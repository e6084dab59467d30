/*
 * Information message boxes. Overloads fill in a wbInformationDPV caption, OK button and OK
 * default result, add the Asterisk icon last, and end in MeldungBasis.meldung.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungInformation : MeldungBasis
{
    /// <summary>
    /// Caption text fetched once when the class is first used.
    /// </summary>
    private static string _ueberschrift = SprachDateien.ladeZeichenKetten("wbInformationDPV");
    private static MessageBoxButton _schaltflaeche = MessageBoxButton.OK;
    private static MessageBoxImage _bild = MessageBoxImage.Asterisk;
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
    /// The only place the Asterisk icon is added; no overload declared here takes an icon, and a
    /// null or empty caption is passed on unchanged.
    /// </summary>
    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche,
        MessageBoxResult ergebnis)
    {
        return meldung(nachricht, ueberschrift, schaltflaeche, _bild, ergebnis);
    }
}
