/*
 * Parses an XML string and returns the value of the named attribute on its root element.
 */
using System;
using System.Xml.Linq;

namespace QuaroVio.Allgemein.Funktionen.Xml
{
    public class XmlFunktionen
    {
        public static string ladeAttributWurzelElement(string xml, string nameAttribut)
        {
            XDocument xmlDoc = XDocument.Parse(xml);

            return xmlDoc.Root.Attribute(nameAttribut).Value;
        }
    }
}
