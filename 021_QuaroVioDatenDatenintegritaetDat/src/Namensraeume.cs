// Dateien dieses Teils binden mit "using" Namensräume ein, die keine Datei füllt und aus denen sie
// nichts verwenden. Die leeren Deklarationen lassen diese Einbindungen gelten; ein leerer Namensraum
// wird nicht in die Assembly geschrieben, darum stehen sie in diesem Teil.

namespace QuaroVio.Allgemein.Funktionen.SQL { }
namespace QuaroVio.Allgemein.Funktionen.Schnittstellen { }
namespace QuaroVio.Daten.Datenzugriff.Tabellen { }
