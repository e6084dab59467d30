/*
 * Returns true only when the node has the named attribute and its value equals the given string
 * exactly (case-sensitive); nodes without an attribute collection, such as text nodes, give false.
 */
using System.Xml;

namespace QuaroVio.Allgemein.Erweiterungen
{
    public static class ErweiterungenXmlKnoten
    {
        public static bool KnotenHatAttributMitWert(this XmlNode knoten, string nameAttribut, string wert)
        {
            if (knoten.Attributes is null)
            {
                return false;
            }

            XmlAttribute attribut = knoten.Attributes[nameAttribut];
            if (attribut is null)
            {
                return false;
            }

            return attribut.Value == wert;
        }
    }
}
