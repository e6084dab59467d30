// Namensräume, die Dateien dieses Teils mit "using" einbinden, die aber keine Datei füllt und aus denen
// sie nichts verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum stehen die
// leeren Deklarationen in diesem Teil, wo sie gebraucht werden.

namespace QuaroVio.Allgemein.Attribute { }
namespace QuaroVio.Allgemein.Attribute.ImportAbgleich { }
namespace QuaroVio.Allgemein.Funktionen.DateiFunktionen { }
namespace QuaroVio.Allgemein.Funktionen.Formatierungen { }
namespace QuaroVio.Allgemein.Funktionen.Text { }
namespace QuaroVio.Client.DialogFenster.Meldungen { }
namespace QuaroVio.Daten.Allgemein.Funktionen { }
namespace QuaroVio.Daten.Allgemein.Funktionen.Liste { }
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Transfer.Zusammenfuehren { }
namespace QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen { }
namespace QuaroVio.Daten.Datenstrukturen.Allgemein.Strukturen.Kontextmenue { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Amtsarzt { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Arbeitshygieniker { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Brustraumuntersuchungen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.FestlegungVariation { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Importstrukturen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Kontextmenue { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.AmtsarztListen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.ArbeitshygienikerListen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.DialysepatientenListen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.LaryngoskopieartListen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Referenzwerte { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Sonographie { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbBefunde { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbProbleme { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen.Tags.TbTbDiagnosen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Referenzwerte { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Sonographie { }
namespace QuaroVio.Daten.Funktionen.Einheitentabellen { }
namespace QuaroVio.Mediator.Exportieren { }
namespace QuaroVio.Mediator.Importieren { }
