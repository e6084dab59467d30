// Ersatz für das Windows Script Host Object Model (Interop.IWshRuntimeLibrary, wshom.ocx): WshShell mit
// SpecialFolders und CreateShortcut und IWshShortcut, wie VmSignaturVerwaltung eine Verknüpfung anlegt.
// Der Windows Script Host ist hier nicht vorhanden: new WshShell() wirft, wie ohne registrierte Klasse,
// eine COMException. Eigener Code, nur die benutzten Glieder.
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public WshShell()
        {
            throw new COMException("Windows Script Host ist nicht vorhanden (Klasse nicht registriert).", REGDB_E_CLASSNOTREG);
        }

        public IWshCollection SpecialFolders { get; }

        public object CreateShortcut(string PathLink)
        {
            throw new COMException("Windows Script Host ist nicht vorhanden (Klasse nicht registriert).", REGDB_E_CLASSNOTREG);
        }
    }

    public interface IWshCollection
    {
        object Item(object Index);
    }

    public interface IWshShortcut
    {
        string Arguments { get; set; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        void Save();
    }
}
