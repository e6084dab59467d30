/*
 * Lets letter-based password checks load their list of letters. Each entry comes from one
 * "buchstabe" element of a language-specific XML resource embedded in QuaroVio.Allgemein.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

using QuaroVio.Allgemein.Funktionen;

using QuaroVio.Client.Allgemein.Funktionen.Ressourcenverwaltung;

namespace QuaroVio.Client.Allgemein.Funktionen.PasswortPruefung.PasswortKomplexitaet.BasisKlassen {
    /// <summary>
    /// Base for letter rules; the letters come from an XML resource in QuaroVio.Allgemein chosen by the
    /// current language setting.
    /// </summary>
    public abstract class PasswortKomplexitaetAlphabetBasis : PasswortKomplexitaetTextBasis {
        /// <summary>
        /// Only direct child elements with this name count as letters. Other elements are ignored.
        /// </summary>
        private const string XMLELEMENTBUCHSTABE = "buchstabe";

        protected List<string> LadeBuchstabenAusXml() {
            var liste = new List<string>();

            // The resource name is built from the loaded language setting and the file name
            // pattern. A change of language therefore changes the file that is read.
            var nameDateiBuchstabenXml = SprachAbhaengigeFunktionen.holeNameRessourceSprachabhaengigMitNamensraum(new Spracheinstellungen().LadeSprache(), "QuaroVio.Allgemein", "QuaroVio.Allgemein.Ressourcen.Buchstaben", "buchstaben_#<?>#.xml");
            // If no resource has that name, GetManifestResourceStream returns null and loading
            // fails with an exception.
            XElement buchstaben = XElement.Load(Assembly.Load("QuaroVio.Allgemein").GetManifestResourceStream(nameDateiBuchstabenXml));
            // Each element's text becomes one list entry, in document order.
            foreach (XElement dtBuchstabe in buchstaben.Elements(XMLELEMENTBUCHSTABE)) {
                liste.Add(dtBuchstabe.Value);
            }

            return liste;
        }
    }
}
