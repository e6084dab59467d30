/*
 * Mixed-content element for XmlSerializer with the narrower inline set shared with sortaus:
 * hinweis and liste are not accepted, and wording-space is. Text nodes go into Text.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class sortein
    {

        /// <summary>
        /// Items and Text are null on a new instance until set.
        /// </summary>
        private object[] itemsField;

        private string[] textField;

        /// <summary>
        /// sortaus is allowed here and sortein is allowed inside sortaus, so nesting can alternate
        /// to any depth, each level read as a separate object. The wording-space tag is bound to
        /// type wordingspace by the string in the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("gross", typeof(gross))]
        [System.Xml.Serialization.XmlElementAttribute("halbfett", typeof(halbfett))]
        [System.Xml.Serialization.XmlElementAttribute("hoch", typeof(hoch))]
        [System.Xml.Serialization.XmlElementAttribute("kursiv", typeof(kursiv))]
        [System.Xml.Serialization.XmlElementAttribute("sortaus", typeof(sortaus))]
        [System.Xml.Serialization.XmlElementAttribute("tief", typeof(tief))]
        [System.Xml.Serialization.XmlElementAttribute("uline", typeof(uline))]
        [System.Xml.Serialization.XmlElementAttribute("wording-space", typeof(wordingspace))]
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
        /// Text is stored separately from Items, so the order between text and nested elements is
        /// not held in this class.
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
