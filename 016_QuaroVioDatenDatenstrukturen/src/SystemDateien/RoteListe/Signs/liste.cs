/*
 * Binds the liste element through XmlSerializer. Its listenpunkt children are read, in document
 * order, into a single array, one entry per child.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// Aufzählung im Text eines Abschnitts, je Eintrag ein listenpunkt.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class liste
    {

        private listenpunkt[] listenpunktField;

        /// <summary>
        /// The attribute sits on the array itself, so listenpunkt elements appear directly under
        /// liste with no wrapping element. The field starts as null, so code reading it must handle
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("listenpunkt")]
        public listenpunkt[] listenpunkt
        {
            get
            {
                return this.listenpunktField;
            }
            set
            {
                this.listenpunktField = value;
            }
        }
    }
}
