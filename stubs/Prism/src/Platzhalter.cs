// Ersatz für die Namensräume Prism.Commands, Prism.Mvvm und Prism.Services.Dialogs: der Code bindet sie
// mit using ein, nimmt aber keinen Typ daraus. Je ein leerer Typ, damit der Namensraum besteht.
namespace Prism.Commands
{
    public static class CommandsNamensraum
    {
    }
}

namespace Prism.Mvvm
{
    public static class MvvmNamensraum
    {
    }
}

namespace Prism.Services.Dialogs
{
    public static class DialogsNamensraum
    {
    }
}
