/*
 * Root of the XmlSerializer mapping: an unqualified stws element whose direct children are
 * repeated ueberstw elements, read in document order into one array.
 */
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.STWS
{
    /// <remarks/>
     [System.SerializableAttribute()]
     [System.Diagnostics.DebuggerStepThroughAttribute()]
     [System.ComponentModel.DesignerCategoryAttribute("code")]
     [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="")]
     [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
     public class stws {
        
        /// <summary>
        /// XmlElement with a name and no XmlArray wrapper means each ueberstw element sits straight
        /// under stws, not inside a container element.
        /// </summary>
        private ueberstw[] ueberstwField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ueberstw")]
        public ueberstw[] ueberstw
        {
            get
            {
                return this.ueberstwField;
            }
            set
            {
                this.ueberstwField = value;
            }
        }
    }
}
