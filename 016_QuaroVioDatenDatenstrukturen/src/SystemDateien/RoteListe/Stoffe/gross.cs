/*
 * XmlSerializer mapping for a gross element with mixed content: formatting child elements and
 * plain text can appear together inside it. Each formatting element is turned into an object of
 * the type registered for its name, and the text nodes are gathered separately as strings.
 */
using System.Xml.Serialization;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Stoffe
{
    /// <remarks/>
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
        public class gross {
        /// <summary>
        /// Holds halbfett, hoch, kursiv, sortaus, sortein, tief, uline and wording-space children
        /// in document order. For example, an element named wording-space becomes a wordingspace
        /// object, so callers must test each item's type.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// XmlText on a string array collects the text nodes between the formatting elements, apart
        /// from the Items array.
        /// </summary>
        private string[] textField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("halbfett", typeof(halbfett))]
        [System.Xml.Serialization.XmlElementAttribute("hoch", typeof(hoch))]
        [System.Xml.Serialization.XmlElementAttribute("kursiv", typeof(kursiv))]
        [System.Xml.Serialization.XmlElementAttribute("sortaus", typeof(sortaus))]
        [System.Xml.Serialization.XmlElementAttribute("sortein", typeof(sortein))]
        [System.Xml.Serialization.XmlElementAttribute("tief", typeof(tief))]
        [System.Xml.Serialization.XmlElementAttribute("uline", typeof(uline))]
        [System.Xml.Serialization.XmlElementAttribute("wording-space", typeof(wordingspace))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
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
