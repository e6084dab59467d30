/*
 * Yes/No question boxes chained like the other message classes, but through meldungFrage
 * overloads. They default to a wbFrageDPV caption, YesNo buttons, a Question icon and a None
 * default result. Every overload ends in the five-argument meldungFrage, which calls
 * MeldungBasis.meldung.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungFrage : MeldungBasis
{
    /// <summary>
    /// Looked up once when the class is first used.
    /// </summary>
    private static string _ueberschrift = SprachDateien.ladeZeichenKetten("wbFrageDPV");
    private static MessageBoxButton _schaltflaeche = MessageBoxButton.YesNo;
    private static MessageBoxImage _bild = MessageBoxImage.Question;
    private static MessageBoxResult _ergebnis = MessageBoxResult.None;

    /// <summary>
    /// Asks whether to leave the input screen, with text wbMeldungAbbruch, caption wbMaskeVerlassen
    /// and No as the default result.
    /// </summary>
    public static MessageBoxResult frageAbbruchDateneingabe()
    {
        return meldungFrage(SprachDateien.ladeZeichenKetten("wbMeldungAbbruch"),
            SprachDateien.ladeZeichenKetten("wbMaskeVerlassen"), MessageBoxResult.No);
    }

    public static MessageBoxResult meldungFrage(string nachricht)
    {
        return meldungFrage(nachricht, _ueberschrift);
    }

    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift)
    {
        return meldungFrage(nachricht, ueberschrift, _schaltflaeche);
    }

    /// <summary>
    /// Chosen when the second argument is a MessageBoxImage; the MessageBoxResult overload below
    /// keeps the Question icon and sets the default result instead.
    /// </summary>
    public static MessageBoxResult meldungFrage(string nachricht, MessageBoxImage bild)
    {
        return meldungFrage(nachricht, _ueberschrift, _schaltflaeche, bild, _ergebnis);
    }

    public static MessageBoxResult meldungFrage(string nachricht, MessageBoxResult ergebnisStandard)
    {
        return meldungFrage(nachricht, _ueberschrift, _schaltflaeche, _bild, ergebnisStandard);
    }

    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift, MessageBoxImage bild)
    {
        return meldungFrage(nachricht, ueberschrift, _schaltflaeche, bild, _ergebnis);
    }

    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche)
    {
        return meldungFrage(nachricht, ueberschrift, schaltflaeche, _ergebnis);
    }

    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift, MessageBoxResult ergebnis)
    {
        return meldungFrage(nachricht, ueberschrift, _schaltflaeche, ergebnis);
    }

    public static MessageBoxResult meldungFrage(string nachricht, MessageBoxButton schaltflaeche,
        MessageBoxResult ergebnis)
    {
        return meldungFrage(nachricht, _ueberschrift, schaltflaeche, ergebnis);
    }

    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift,
        MessageBoxButton schaltflaeche, MessageBoxResult ergebnis)
    {
        return meldungFrage(nachricht, ueberschrift, schaltflaeche, _bild, ergebnis);
    }

    /// <summary>
    /// Only this overload replaces a null or empty caption with the default, so callers of the
    /// caption overloads can pass string.Empty to get wbFrageDPV.
    /// </summary>
    public static MessageBoxResult meldungFrage(string nachricht, string ueberschrift,
        MessageBoxButton schaltflaeche, MessageBoxImage bild, MessageBoxResult ergebnis)
    {
        if (string.IsNullOrEmpty(ueberschrift))
        {
            ueberschrift = _ueberschrift;
        }

        return meldung(nachricht, ueberschrift, schaltflaeche, bild, ergebnis);
    }
}
