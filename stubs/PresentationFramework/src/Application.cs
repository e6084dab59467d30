// Steht zur Laufzeit unter Mono für die WPF-Bibliothek PresentationFramework (nicht bei Mono dabei).
// Nur was die Serverwege (Importdienst, Tests) berühren: wie in WPF ist Application.Current die erzeugte
// Anwendung und null, solange keine erzeugt ist (ein Dienstprozess wie der Server erzeugt keine; Tests, die
// Clientwege gehen, erzeugen eine). Properties und Resources werden nur hinter dieser Prüfung gelesen.
// LoadComponent (aus InitializeComponent der übersetzten Ansichten) lädt nichts: unter Mono wird keine Ansicht gezeigt.
// Beim Übersetzen gilt die echte Bibliothek.
using System.Collections;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Application
    {
        /// <summary>
        /// wie in WPF: der Konstruktor macht die Anwendung zur laufenden
        /// </summary>
        public Application()
        {
            Current = this;
        }

        /// <summary>
        /// die laufende Anwendung; in einem Prozess ohne WPF-Anwendung null
        /// </summary>
        public static Application Current { get; private set; }

        public IDictionary Properties { get; } = new Hashtable();

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();

        public static void LoadComponent(object component, Uri resourceLocator)
        {
        }
    }

    public class ResourceDictionary : Hashtable
    {
    }
}
