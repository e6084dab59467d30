/*
 * Mixed-content element for XmlSerializer whose inline children are a narrower set than in the
 * other text classes: hinweis and liste are not accepted, while wording-space is.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class sortaus
    {

        /// <summary>
        /// Both arrays start as null, since nothing here allocates them.
        /// </summary>
        private object[] itemsField;

        private string[] textField;

        /// <summary>
        /// sortein may appear here and sortaus may appear inside sortein, so the two can nest in
        /// each other to any depth, each level becoming its own object. The element wording-space
        /// maps to type wordingspace through the attribute string, so the names need not match.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("gross", typeof(gross))]
        [System.Xml.Serialization.XmlElementAttribute("halbfett", typeof(halbfett))]
        [System.Xml.Serialization.XmlElementAttribute("hoch", typeof(hoch))]
        [System.Xml.Serialization.XmlElementAttribute("kursiv", typeof(kursiv))]
        [System.Xml.Serialization.XmlElementAttribute("sortein", typeof(sortein))]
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
        /// Text runs are kept apart from Items, so their position relative to the nested elements
        /// is not recorded.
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
