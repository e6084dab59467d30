/*
 * Groups the repeatable children of one XML element into typed arrays for XmlSerializer: sitx,
 * sigther and sigcave as mixed-content objects, sigbesm as plain strings, and ueb and txb as their
 * own types. Each array collects all elements of one name, so the order between different kinds of
 * children is not kept.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class sigi
    {

        /// <summary>
        /// None of the arrays is allocated here; a new instance holds null in each until set.
        /// </summary>
        private sitx[] sitxField;

        private sigther[] sigtherField;

        private string[] sigbesmField;

        private sigcave[] sigcaveField;

        private ueb[] uebField;

        private txb[] txbField;

        /// <summary>
        /// The element name is fixed in the attribute, so renaming the property leaves the XML as
        /// it is. A property named like its own type is legal C#.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sitx")]
        public sitx[] sitx
        {
            get
            {
                return this.sitxField;
            }
            set
            {
                this.sitxField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigther")]
        public sigther[] sigther
        {
            get
            {
                return this.sigtherField;
            }
            set
            {
                this.sigtherField = value;
            }
        }

        /// <summary>
        /// Each sigbesm element contributes one string holding its text content, in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sigbesm")]
        public string[] sigbesm
        {
            get
            {
                return this.sigbesmField;
            }
            set
            {
                this.sigbesmField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigcave")]
        public sigcave[] sigcave
        {
            get
            {
                return this.sigcaveField;
            }
            set
            {
                this.sigcaveField = value;
            }
        }

        /// <summary>
        /// On write, the arrays are emitted in declaration order, so all ueb elements come out
        /// before all txb elements regardless of how the input mixed them.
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
    }
}
