/*
 * Binds the sigg section through XmlSerializer. Its satx, txb and ueb children are read into three
 * separate arrays, one per element name. How the three kinds alternated in the XML is not
 * recorded. On writing, members follow declaration order, so all satx come first, then txb, then
 * ueb.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// Abschnitt sigg eines Eintrags sign, aufgebaut wie siga.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class sigg
    {

        private satx[] satxField;

        private txb[] txbField;

        private ueb[] uebField;

        /// <summary>
        /// Each satx child becomes one entry, with no wrapping element. The field is null until set
        /// or read.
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

        /// <summary>
        /// Each txb child, a block of mixed text and markup, becomes one entry.
        /// </summary>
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
        /// Each ueb child, a heading with the same markup as txb, becomes one entry.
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
