// Dateien dieses Teils binden mit "using" Namensräume ein, die keine Datei füllt und aus denen sie
// nichts verwenden. Die leeren Deklarationen lassen diese Einbindungen gelten; ein leerer Namensraum
// wird nicht in die Assembly geschrieben, darum stehen sie in diesem Teil.

namespace QuaroVio.Allgemein.Funktionen.SQL { }
namespace QuaroVio.Allgemein.Funktionen.Schnittstellen { }
namespace QuaroVio.Daten.Datenzugriff.Tabellen { }

// Ebenso binden Dateien dieses Teils mit "using static" Klassen ein, die keine Datei hält und aus
// denen sie nichts verwenden. Die leeren Klassen lassen diese Einbindungen gelten. Sie sind internal,
// damit sie in Teilen, die diesen Teil verweisen, keine gleichnamigen Namensräume oder Typen
// verdecken (028 deklariert den Namensraum QuaroVio.Allgemein.Funktionen.DateiFunktionen).

namespace QuaroVio.Allgemein.Konstanten
{
    internal static class IndizierungStrukturen { }
    internal static class Konstanten { }
    internal static class Kuerzel { }
    internal static class Strukturen { }
}

namespace QuaroVio.Allgemein.Funktionen
{
    internal static class DateiFunktionen { }
}

namespace QuaroVio.Allgemein.Funktionen.Zeichenketten
{
    internal static class ZeichenkettenTrennungszeichen { }
}
