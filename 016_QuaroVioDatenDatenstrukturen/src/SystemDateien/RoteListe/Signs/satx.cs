/*
 * Carries a mixed-content XML element plus one string attribute, sanb, for XmlSerializer. Inline
 * child elements are read into Items as objects of the mapped types and text nodes into Text. sanb
 * is copied as a raw string with no parsing.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class satx
    {

        /// <summary>
        /// No array is allocated here, so a new instance holds null in Items and Text until the
        /// serializer or a caller sets them.
        /// </summary>
        private object[] itemsField;

        private string[] textField;

        private string sanbField;

        /// <summary>
        /// On read, the name of each child element chooses its type; on write, the runtime type
        /// chooses the name. Items may therefore hold only the ten listed types, and anything else
        /// makes serialization fail.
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
        /// Text runs are stored apart from the elements, so the order between a text run and a
        /// neighbouring element is not held in this model.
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
        /// No attribute name is given, so the XML attribute is named after the property and
        /// renaming sanb changes the format. A null value is left out on write.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sanb
        {
            get
            {
                return this.sanbField;
            }
            set
            {
                this.sanbField = value;
            }
        }
    }
}
