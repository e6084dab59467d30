// Namensräume, die Dateien dieses Teils mit "using" einbinden, die aber keine Datei füllt und aus denen
// sie nichts verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum stehen die
// leeren Deklarationen in diesem Teil, wo sie gebraucht werden.

namespace QuaroVio.Daten.Control.DataGrid { }
namespace QuaroVio.Daten.Control.TextBox { }
namespace QuaroVio.Daten.Datenstrukturen.Vorgangsdaten { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Adressen { }
namespace QuaroVio.Client.Allgemein.Auflistungen { }
namespace QuaroVio.Allgemein.Funktionen.FrameworkSteuerungen { }
namespace QuaroVio.Allgemein.Funktionen.FrameworkAuswahl { }
namespace QuaroVio.Client.Suche.Funktionen.Ansteuerung { }
namespace QuaroVio.Daten.Datenstrukturen.Daten.AuswahlDaten { }
namespace QuaroVio.Allgemein.Funktionen.CodekonvertierungAllgemein { }
