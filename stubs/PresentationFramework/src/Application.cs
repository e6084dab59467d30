// Steht zur Laufzeit unter Mono für die WPF-Bibliothek PresentationFramework (nicht bei Mono dabei).
// Nur was die Serverwege (Importdienst, Tests) berühren: Application.Current ist wie in einem
// Dienstprozess ohne WPF-Anwendung null, bis (wie in WPF) eine Anwendung erzeugt wird; das tun nur
// Tests, die Clientwege in einem eigenen Anwendungsbereich gehen. Properties und Resources werden
// nur hinter dieser Prüfung gelesen. Beim Übersetzen gilt die echte Bibliothek.
using System.Collections;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Application
    {
        /// <summary>
        /// wie in WPF wird die erzeugte Anwendung die laufende
        /// </summary>
        public Application()
        {
            Current = this;
        }

        /// <summary>
        /// in einem Prozess ohne WPF-Anwendung gibt es keine laufende Anwendung
        /// </summary>
        public static Application Current { get; private set; }

        public IDictionary Properties { get; } = new Hashtable();

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();
    }

    public class ResourceDictionary : Hashtable
    {
    }
}
