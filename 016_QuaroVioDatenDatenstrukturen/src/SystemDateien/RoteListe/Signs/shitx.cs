/*
 * Carries a mixed-content XML element plus one string attribute, shin, for XmlSerializer. Nested
 * inline elements become typed objects in Items, text nodes become strings in Text, and shin is
 * held verbatim without any parsing.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class shitx
    {

        /// <summary>
        /// Items and Text start as null, since nothing here allocates them; callers reading an
        /// instance must allow for that.
        /// </summary>
        private object[] itemsField;

        private string[] textField;

        private string shinField;

        /// <summary>
        /// Each element name listed maps to exactly one type, so on read the tag decides the object
        /// type and on write the object type decides the tag. An object of any other type in Items
        /// cannot be written.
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
        /// Text is gathered separately from Items, so the position of a text run relative to the
        /// inline elements is not kept.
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

        /// <summary>
        /// With no explicit name, the XML attribute is called shin after the property, so a rename
        /// changes the format. Null means the attribute is omitted on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string shin
        {
            get
            {
                return this.shinField;
            }
            set
            {
                this.shinField = value;
            }
        }
    }
}
