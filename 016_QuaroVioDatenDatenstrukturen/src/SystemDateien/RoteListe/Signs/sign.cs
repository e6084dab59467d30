/*
 * Models the sign element for XmlSerializer: thirteen repeatable child element kinds, each
 * gathered into a typed array, and twelve string attributes copied as raw strings. Reading fills
 * only what the XML contains, and since no field is initialized here, anything absent stays null.
 * On write, the arrays follow property declaration order and all elements of one name come out
 * together, so the original interleaving of different child kinds is not reproduced.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    /// <summary>
    /// With no ElementName on XmlRoot, the root element must be named sign to match the class;
    /// renaming the class changes which root element is accepted.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class sign
    {

        /// <summary>
        /// Child-element arrays start as null, so code iterating them needs a null check before
        /// use.
        /// </summary>
        private sigztxt[] sigztxtField;

        private string[] sigmonField;

        private txb[] txbField;

        private siga[] sigaField;

        private sigg[] siggField;

        private sigsw[] sigswField;

        private sigst[] sigstField;

        private signe[] signeField;

        private sigw[] sigwField;

        private sigi[] sigiField;

        private sigwa[] sigwaField;

        private sighi[] sighiField;

        private ueb[] uebField;

        /// <summary>
        /// The attribute values below are stored verbatim as strings. Numeric-looking ones such as
        /// jahr or version are not parsed or range-checked here.
        /// </summary>
        private string ausgabeField;

        private string idField;

        private string jahrField;

        private string versionField;

        private string sigField;

        private string sigstoField;

        private string verweisField;

        private string sigtreeField;

        private string belField;

        private string sigbearbField;

        private string sigkorField;

        private string sortiernameField;

        /// <summary>
        /// Element names are fixed in each XmlElement attribute, so renaming a property does not
        /// change the XML. Each array holds every element of its name in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sigztxt")]
        public sigztxt[] sigztxt
        {
            get
            {
                return this.sigztxtField;
            }
            set
            {
                this.sigztxtField = value;
            }
        }

        /// <summary>
        /// sigmon elements are read as plain text: each becomes one string in this array, in
        /// document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sigmon")]
        public string[] sigmon
        {
            get
            {
                return this.sigmonField;
            }
            set
            {
                this.sigmonField = value;
            }
        }

        /// <summary>
        /// The txb type is also used inside siga and sigi, so a change to txb affects all three
        /// places.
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
        /// Each siga child becomes a siga object with its own satx, txb and ueb arrays, so the data
        /// nests one level deeper here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("siga")]
        public siga[] siga
        {
            get
            {
                return this.sigaField;
            }
            set
            {
                this.sigaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigg")]
        public sigg[] sigg
        {
            get
            {
                return this.siggField;
            }
            set
            {
                this.siggField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigsw")]
        public sigsw[] sigsw
        {
            get
            {
                return this.sigswField;
            }
            set
            {
                this.sigswField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigst")]
        public sigst[] sigst
        {
            get
            {
                return this.sigstField;
            }
            set
            {
                this.sigstField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("signe")]
        public signe[] signe
        {
            get
            {
                return this.signeField;
            }
            set
            {
                this.signeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigw")]
        public sigw[] sigw
        {
            get
            {
                return this.sigwField;
            }
            set
            {
                this.sigwField = value;
            }
        }

        /// <summary>
        /// Each sigi child becomes a sigi object that holds its own txb and ueb arrays, separate
        /// from the ones on this class.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("sigi")]
        public sigi[] sigi
        {
            get
            {
                return this.sigiField;
            }
            set
            {
                this.sigiField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sigwa")]
        public sigwa[] sigwa
        {
            get
            {
                return this.sigwaField;
            }
            set
            {
                this.sigwaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sighi")]
        public sighi[] sighi
        {
            get
            {
                return this.sighiField;
            }
            set
            {
                this.sighiField = value;
            }
        }

        /// <summary>
        /// Only ueb elements directly under sign land here; ueb elements nested in siga or sigi
        /// stay in those objects' arrays.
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

        /// <summary>
        /// An XmlAttribute without a name uses the property name as the attribute name, so each
        /// property below must keep its exact spelling for existing files' values to be read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ausgabe
        {
            get
            {
                return this.ausgabeField;
            }
            set
            {
                this.ausgabeField = value;
            }
        }

        /// <summary>
        /// id is kept as a string; nothing here checks that it is present, unique or well formed.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string jahr
        {
            get
            {
                return this.jahrField;
            }
            set
            {
                this.jahrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sig
        {
            get
            {
                return this.sigField;
            }
            set
            {
                this.sigField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sigsto
        {
            get
            {
                return this.sigstoField;
            }
            set
            {
                this.sigstoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string verweis
        {
            get
            {
                return this.verweisField;
            }
            set
            {
                this.verweisField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sigtree
        {
            get
            {
                return this.sigtreeField;
            }
            set
            {
                this.sigtreeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string bel
        {
            get
            {
                return this.belField;
            }
            set
            {
                this.belField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sigbearb
        {
            get
            {
                return this.sigbearbField;
            }
            set
            {
                this.sigbearbField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sigkor
        {
            get
            {
                return this.sigkorField;
            }
            set
            {
                this.sigkorField = value;
            }
        }

        /// <summary>
        /// A null sortiername, like any null attribute here, is omitted on write, while an empty
        /// string is written as an empty attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sortiername
        {
            get
            {
                return this.sortiernameField;
            }
            set
            {
                this.sortiernameField = value;
            }
        }
    }
}
