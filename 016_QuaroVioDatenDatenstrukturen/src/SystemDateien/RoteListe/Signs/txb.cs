/*
 * Binds a txb element with mixed content. Markup child elements are read into Items, each as an
 * object of the class paired with its element name. The plain text around them is read into Text.
 * Because the two arrays are filled separately, neither member records where each piece of text
 * stood relative to the elements.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// Textblock eines Abschnitts, gemischter Inhalt mit denselben Auszeichnungen wie die übrigen Textabschnitte.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class txb
    {

        /// <summary>
        /// Holds the markup objects in document order. The runtime type of each entry tells which
        /// element it came from, so callers test or cast by type.
        /// </summary>
        private object[] itemsField;

        private string[] textField;

        /// <summary>
        /// Each attribute pairs an element name with a class. Reading picks the class from the
        /// name, and writing picks the name from the object's type. An entry of any type not listed
        /// here cannot be serialized.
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
        /// Holds the text nodes found between and around the markup elements. The field is null
        /// until set or read.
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
