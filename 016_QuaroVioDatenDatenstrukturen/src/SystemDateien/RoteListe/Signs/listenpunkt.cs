/*
 * Models one XML element with mixed content for XmlSerializer: nested inline elements become typed
 * objects in Items, and bare text nodes become strings in Text. Nothing here converts or checks
 * values; the class only carries what was read or what will be written.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// XmlRoot gives no element name, so when this class is serialized on its own the root element
    /// takes the class name. Renaming the class changes the XML.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class listenpunkt
    {

        private object[] itemsField;

        private string[] textField;

        /// <summary>
        /// Each XmlElement entry pairs an element name with a type. On read, every matching child
        /// becomes an instance of that type, kept in document order. On write, the name comes from
        /// each object's runtime type, so an object of an unlisted type cannot be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("gross", typeof(gross))]
        [System.Xml.Serialization.XmlElementAttribute("halbfett", typeof(halbfett))]
        [System.Xml.Serialization.XmlElementAttribute("hinweis", typeof(hinweis))]
        [System.Xml.Serialization.XmlElementAttribute("hoch", typeof(hoch))]
        [System.Xml.Serialization.XmlElementAttribute("kursiv", typeof(kursiv))]
        [System.Xml.Serialization.XmlElementAttribute("liste", typeof(liste))]
        [System.Xml.Serialization.XmlElementAttribute("sortaus", typeof(sortaus))]
        [System.Xml.Serialization.XmlElementAttribute("sortein", typeof(sortein))]
        [System.Xml.Serialization.XmlElementAttribute("tief", typeof(tief))]
        [System.Xml.Serialization.XmlElementAttribute("uline", typeof(uline))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// All text nodes are collected here, apart from Items, so which text stood between which
        /// child elements is not recorded.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text
        {
            get
            {
                return this.textField;
            }
            set
            {
                this.textField = value;
            }
        }
    }
}
