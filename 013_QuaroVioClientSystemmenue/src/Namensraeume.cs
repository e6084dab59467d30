// Dateien dieses Teils binden mit "using" Namensräume ein, die keine Datei füllt und aus denen sie
// nichts verwenden. Die leeren Deklarationen lassen diese Einbindungen gelten; ein leerer Namensraum
// wird nicht in die Assembly geschrieben, darum stehen sie in diesem Teil.

namespace QuaroVio.Client.Allgemein.Einstellungen { }
namespace QuaroVio.Client.Allgemein.Funktionen.Ueberladungen { }
namespace QuaroVio.Client.Allgemein.AuflistungenFormulare { }
namespace QuaroVio.Client.Allgemein.Dokumentationen { }
namespace QuaroVio.Client.Allgemein.DpvKommunikation { }
namespace QuaroVio.Client.Allgemein.Funktionen.Eingabefilter { }
namespace QuaroVio.Client.Systemmenue.Arbeitsbereiche { }

// VmEinheitendefinition bindet mit "using static" eine Klasse FrmEinheitendefinition im Namensraum
// Arbeitsbereiche ein, die keine Datei hält und aus der es nichts verwendet; die leere Klasse lässt
// die Einbindung gelten (die Ansicht selbst steht in QuaroVio.Client.Systemmenue.Ansichten).
namespace QuaroVio.Client.Systemmenue.Arbeitsbereiche
{
    internal static class FrmEinheitendefinition { }
}
