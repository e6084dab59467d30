// Namensräume, die Dateien dieses Teils mit "using" einbinden, die aber keine Datei füllt und aus denen
// sie nichts verwenden. Ein leerer Namensraum wird nicht in die Assembly geschrieben, darum stehen die
// leeren Deklarationen in diesem Teil, wo sie gebraucht werden.

namespace QuaroVio.Allgemein.AttributKlassen.Datenaustausch { }
namespace QuaroVio.Allgemein.AttributKlassen.Datenverarbeitung { }
namespace QuaroVio.Allgemein.BasisKlassen.ViewModels { }
namespace QuaroVio.Allgemein.Datenstrukturen { }
namespace QuaroVio.Allgemein.Enumerationen { }
namespace QuaroVio.Allgemein.Funktionen.Diverses { }
namespace QuaroVio.Allgemein.Funktionen.Eigenschaften.Attribute { }
namespace QuaroVio.Allgemein.Funktionen.Formatierung { }
namespace QuaroVio.Allgemein.Funktionen.Sonstiges { }
namespace QuaroVio.Allgemein.HilfsKlassenUndMethoden { }
namespace QuaroVio.Allgemein.HilfsKlassenUndMethoden.ClientServerEreignisNachverfolgung { }
namespace QuaroVio.Allgemein.Kultur { }
namespace QuaroVio.Client.Eingabe { }
namespace QuaroVio.Client.Eingabe.BasisKlassen { }
namespace QuaroVio.Client.Eingabe.Elemente { }
namespace QuaroVio.Client.Elemente.Fenster { }
namespace QuaroVio.Client.Klassen.Patientendaten { }
namespace QuaroVio.Client.Klassen.WpfFenster { }
namespace QuaroVio.Client.NetzwerkVerarbeitung { }
namespace QuaroVio.Daten.Allgemein.Auswahllisten { }
namespace QuaroVio.Daten.Allgemein.Funktionen.Rueckumwandlung { }
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Allgemein { }
namespace QuaroVio.Daten.AuswahlOptionen.Klassen.Arztstatus { }
namespace QuaroVio.Daten.AuswahlOptionen.Statisch { }
namespace QuaroVio.Daten.Datenstrukturen.Allgemein.Funktionen { }
namespace QuaroVio.Daten.Datenstrukturen.Empfaenger.Untersuchungen { }
namespace QuaroVio.Daten.Datenstrukturen.ICD_10 { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diabetes { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diagnosen { }
namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Eintraege.Diagnosen.Index { }
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Glieder { }
namespace QuaroVio.Daten.Datenstrukturen.Transfer { }
namespace QuaroVio.Daten.Funktionen.Verzeichnisstruktur { }
namespace QuaroVio.Proxy.Befehle { }
namespace QuaroVio.Daten.AuswahlOptionen.Funktionen { }
namespace QuaroVio.Daten.AuswahlOptionen.Listen { }
