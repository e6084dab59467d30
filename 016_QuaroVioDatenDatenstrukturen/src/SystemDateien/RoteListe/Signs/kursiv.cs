/*
 * Binds the kursiv element to a class through XmlSerializer. Only its text is mapped, so child
 * elements inside kursiv have no member and are not kept.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// Auszeichnung kursiv im Text eines Abschnitts.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class kursiv
    {

        private string[] textField;

        /// <summary>
        /// XmlText collects the element's text nodes here. The field starts as null, so check it
        /// before reading entries.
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
