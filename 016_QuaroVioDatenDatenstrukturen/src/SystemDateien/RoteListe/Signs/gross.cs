/*
 * Binds the gross element to a class through XmlSerializer. Only character content has a member
 * here, so child elements nested inside gross are not kept.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// Auszeichnung Großschrift im Text eines Abschnitts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class gross
    {

        private string[] textField;

        /// <summary>
        /// XmlText reads the element's text into this array. The field starts as null, so callers
        /// must handle a missing array.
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
