// Ersatz für die COM+-Verwaltungsbibliothek (Interop.COMAdmin, Typbibliothek von comadmin.dll):
// die Schnittstelle COMAdminCatalog mit den zwei Methoden, die LadeProgrammViewModel ruft.
// COM+ ist ein Teil von Windows und hier nicht vorhanden; der Code legt das Objekt selbst über seine
// CLSID an. Eigener Code, nur die benutzten Glieder.
namespace COMAdmin
{
    public interface COMAdminCatalog
    {
        object Connect(string bstrCatalogServerName);
        void ShutdownApplication(string bstrApplIdOrName);
    }
}
