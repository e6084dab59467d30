// Namensräume, die Dateien dieses Teils mit using einbinden, aus denen sie aber keinen Typ nehmen.
// Je ein leerer Typ, damit der Namensraum besteht.
namespace QuaroVio.Daten.Statische_Routinen
{
    public static class Statische_RoutinenNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenstrukturen.Auswertungen
{
    public static class AuswertungenNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenstrukturen.Erfassung
{
    public static class ErfassungNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenstrukturen.PflegeInterfaces
{
    public static class PflegeInterfacesNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grundstrukturen
{
    public static class GrundstrukturenNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Liste
{
    public static class ListeNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenzugriff.DatenspeicherVfpXml
{
    public static class DatenspeicherVfpXmlNamensraum
    {
    }
}

namespace QuaroVio.Daten.Datenzugriff.Sql.Basisklassen
{
    public static class BasisklassenNamensraum
    {
    }
}

namespace QuaroVio.Daten.Funktionen.Datenstrukturen
{
    public static class DatenstrukturenNamensraum
    {
    }
}

// Namensräume unterer Teile, die nur Dateien dieses Teils mit using einbinden und aus denen sie nichts
// verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum steht die leere
// Deklaration hier, wo sie gebraucht wird.
namespace QuaroVio.Allgemein.Schnittstelle
{
}

namespace QuaroVio.Allgemein.HilfsMethoden
{
}

namespace QuaroVio.Allgemein.Funktionen.XmlApp
{
}

namespace QuaroVio.Allgemein.Funktionen.DatumUndZeit
{
}

namespace QuaroVio.Allgemein.Auflistungen.FehlerReportAuflistungen
{
}

namespace QuaroVio.Daten.Allgemein.Klassen
{
}

namespace QuaroVio.Proxy.Klassen
{
}

namespace QuaroVio.Allgemein.Funktionen.Vergleiche
{
}

namespace QuaroVio.Allgemein.Funktionen.Eigenschaften
{
}

namespace QuaroVio.Allgemein.Funktionen.Datenbank
{
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Shared
{
}

namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Zusammenfassung.Unterdefinition
{
}

namespace QuaroVio.Daten.AuswahlOptionen.Datenliste
{
}
