// Hauptfenster.xaml.cs bindet mit "using" Namensräume ein, die keine Datei füllt und aus denen es
// nichts verwendet. Die leeren Deklarationen lassen diese Einbindungen gelten.

namespace QuaroVio.Allgemein.Funktionen.Sonstige { }
namespace QuaroVio.Allgemein.Konstanten { }
namespace QuaroVio.Client.DialogFenster.ViewModels.Eingabe { }
