// Namensräume, die Dateien dieses Teils mit "using" einbinden, die aber keine Datei füllt und aus denen
// sie nichts verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum stehen die
// leeren Deklarationen in diesem Teil, wo sie gebraucht werden.

namespace QuaroVio.Client.Berichte.Fenster.Dialoge { }
namespace QuaroVio.Client.Berichte.Fenster.Sonstige { }
namespace QuaroVio.Client.Berichte.Funktionen { }
namespace QuaroVio.Client.Berichte.Styles.Vorlagen.Kopfzeilen { }
namespace QuaroVio.Client.Allgemein.Statics { }
namespace QuaroVio.Allgemein.BasisKlassen.Interfaces { }
namespace QuaroVio.Allgemein.Funktionen.SystemPruefungen { }
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Dokumentationsart { }
