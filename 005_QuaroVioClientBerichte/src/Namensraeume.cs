// Namensräume und Typen, die Dateien dieses Teils mit "using" / "using static" einbinden, die aber keine
// Datei füllt und aus denen sie nichts verwenden. Sie stehen hier, wo sie gebraucht werden.

namespace QuaroVio.Allgemein.DatenAnzeige { }

namespace QuaroVio.Daten.Funktionen
{
    /// <summary>
    /// Von den Berichtsvorlagen mit "using static" eingebunden; sie rufen kein Mitglied auf.
    /// </summary>
    public static class StringFunktionen
    {
    }
}
