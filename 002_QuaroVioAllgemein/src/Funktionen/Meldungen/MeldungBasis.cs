/*
 * Shared base of the message classes; meldung hands all five settings unchanged to WPF
 * MessageBox.Show and returns its result.
 */
using System.Windows;

namespace QuaroVio.Allgemein.Funktionen.Meldungen;

public class MeldungBasis
{
    public static MessageBoxResult meldung(string nachricht, string ueberschrift, MessageBoxButton schaltflaeche,
        MessageBoxImage bild, MessageBoxResult ergebnis)
    {
        return MessageBox.Show(nachricht, ueberschrift, schaltflaeche, bild, ergebnis);
    }
}
