// Namensräume, die Dateien dieses Teils mit "using" einbinden, die aber keine Datei füllt und aus denen
// sie nichts verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum stehen die
// leeren Deklarationen in diesem Teil, wo sie gebraucht werden.

namespace QuaroVio.Daten.Datenstrukturen.Datenbank { }
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Dbf { }
