/*
 * Groups three repeatable child elements, satx, txb and ueb, each collected by XmlSerializer into
 * its own typed array.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class siga
    {

        /// <summary>
        /// No array is allocated here, so a new instance holds null in each until set.
        /// </summary>
        private satx[] satxField;

        private txb[] txbField;

        private ueb[] uebField;

        /// <summary>
        /// The element name is given explicitly, so renaming the property leaves the XML unchanged.
        /// Every satx child, wherever it sits among txb and ueb, is collected here in document
        /// order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("satx")]
        public satx[] satx
        {
            get
            {
                return this.satxField;
            }
            set
            {
                this.satxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("txb")]
        public txb[] txb
        {
            get
            {
                return this.txbField;
            }
            set
            {
                this.txbField = value;
            }
        }

        /// <summary>
        /// On write, the three arrays come out in declaration order, so all satx elements precede
        /// all txb and ueb elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ueb")]
        public ueb[] ueb
        {
            get
            {
                return this.uebField;
            }
            set
            {
                this.uebField = value;
            }
        }
    }
}
