// Namensräume, die Dateien dieses Teils mit using einbinden, aus denen sie aber keinen Typ nehmen.
// Je ein leerer Typ, damit der Namensraum besteht.
namespace QuaroVio.Allgemein.BasisKlassenMeldungen
{
    internal static class BasisKlassenMeldungenNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.Einstellungsdateien.TextdateienKrankenhaus
{
    internal static class TextdateienKrankenhausNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.Funktionen.Datenbankverbindung
{
    internal static class DatenbankverbindungNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.Meldungen
{
    internal static class MeldungenNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.SQL
{
    internal static class SQLNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.SQL.SQLStatement.SELECT
{
    internal static class SELECTNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.Statische_Klassen
{
    internal static class Statische_KlassenNamensraum
    {
    }
}

namespace QuaroVio.Allgemein.Pro___Contra
{
    internal static class Pro___ContraNamensraum
    {
    }
}
