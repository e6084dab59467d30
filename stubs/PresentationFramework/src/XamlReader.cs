// Steht zur Laufzeit unter Mono für den XAML-Leser von WPF (System.Windows.Markup.XamlReader in PresentationFramework).
// Nur was die Serverwege lesen: SprachDateien.ladeZeichenKettenServer lädt die eingebettete Sprachdatei (ein
// ResourceDictionary mit Texten unter x:Key) und sucht darin einen Schlüssel. Beim Übersetzen gilt die echte Bibliothek.
using System.IO;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    public static class XamlReader
    {
        private static readonly XNamespace NAMENSRAUMXAML = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>
        /// das ResourceDictionary der Sprachdatei: jeder Eintrag mit x:Key und seinem Text
        /// </summary>
        public static object Load(Stream stream)
        {
            ResourceDictionary woerterbuch = new ResourceDictionary();
            foreach (XElement eintrag in XDocument.Load(stream).Root.Elements())
            {
                string schluessel = (string)eintrag.Attribute(NAMENSRAUMXAML + "Key");
                if (schluessel != null)
                {
                    woerterbuch[schluessel] = eintrag.Value;
                }
            }

            return woerterbuch;
        }
    }
}
