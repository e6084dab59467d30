// LadeProgrammViewModel.cs bindet mit "using" Namensräume ein, die keine Datei füllt und aus denen
// es nichts verwendet. Die leeren Deklarationen lassen diese Einbindungen gelten.

namespace QuaroVio.Allgemein.Funktionen.Collection { }
namespace QuaroVio.Allgemein.Funktionen.ZeitKommunikation { }
namespace QuaroVio.Client.Allgemein.Varianten.PopupAnzeigen { }
