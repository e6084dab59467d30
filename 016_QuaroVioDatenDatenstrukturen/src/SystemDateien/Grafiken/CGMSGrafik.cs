/*
 * Describes selectable CGMS graphics read from the XML file Grafiken.CGMSGrafiken, each naming an
 * implementation type that is created when the option is loaded. ladeListe and holeOption both
 * read through DatenbehaelterXml and then call setzeInterface, which builds the ICGMSGrafik
 * instance from grafikInterface and gives it the long label. Only grafikInterface is a data
 * member. The interface object and the two UserControl properties are runtime state, and each
 * setter raises a change notice through HinweisEigenschaftGeaendert.
 */
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken {
    using System.Runtime.Serialization;
    using System.Windows.Controls;
    using QuaroVio.Daten.AuswahlOptionen.BasisKlassen;
    using QuaroVio.Daten.AuswahlOptionen.Datenzugriff;
    using QuaroVio.Daten.Funktionen;
    
    
    [DataContractAttribute(Name="optionCGMSGrafik", Namespace="")]
    public class CGMSGrafik : AuswahlOption {
        
        private string _grafikInterface;
        
        private ICGMSGrafik _cgmsGrafikInterface;
        
        private UserControl _cgmsUserControlAnzeigeItemsControl;
        
        private UserControl _cgmsUserControlAnzeigeToolTip;
        
        /// <summary>
        /// Read from the XML element grafikinterface. setzeInterface turns this type name into
        /// cgmsGrafikInterface, so it must be set before that call.
        /// </summary>
        [DataMemberAttribute(Name="grafikinterface")]
        public string grafikInterface {
            get {
                return _grafikInterface;
            }
            set {
                _grafikInterface = value;
				HinweisEigenschaftGeaendert("grafikInterface");
            }
        }
        
        /// <summary>
        /// Not serialized; setzeInterface fills it after loading, so an option not obtained through
        /// ladeListe or holeOption keeps it null until it is assigned.
        /// </summary>
        public ICGMSGrafik cgmsGrafikInterface {
            get {
                return _cgmsGrafikInterface;
            }
            set {
                _cgmsGrafikInterface = value;
				HinweisEigenschaftGeaendert("cgmsGrafikInterface");
            }
        }
        
        /// <summary>
        /// Neither UserControl property is set anywhere in this class; they only hold controls
        /// assigned from outside.
        /// </summary>
        public UserControl cgmsUserControlAnzeigeItemsControl {
            get {
                return _cgmsUserControlAnzeigeItemsControl;
            }
            set {
                _cgmsUserControlAnzeigeItemsControl = value;
				HinweisEigenschaftGeaendert("cgmsUserControlAnzeigeItemsControl");
            }
        }
        
        public UserControl cgmsUserControlAnzeigeToolTip {
            get {
                return _cgmsUserControlAnzeigeToolTip;
            }
            set {
                _cgmsUserControlAnzeigeToolTip = value;
				HinweisEigenschaftGeaendert("cgmsUserControlAnzeigeToolTip");
            }
        }
        
        private void setzeInterface() {
            // The type name from the XML is appended to the namespace QuaroVio.Daten.Funktionen
            // and created from the QuaroVio.Daten.Datenstrukturen assembly; if no such type exists, CreateInstance
            // returns null and the next line throws.
            this.cgmsGrafikInterface = ((ICGMSGrafik)(System.Reflection.Assembly.Load("QuaroVio.Daten.Datenstrukturen").CreateInstance(("QuaroVio.Daten.Funktionen." + this.grafikInterface))));
            // The label is pushed into the new instance, so this line must run after the instance
            // is created.
            this.cgmsGrafikInterface.beschriftungGrafik = this.bezeichnungLang;
        }
        
        /// <summary>
        /// Loads every option from the XML file and creates the interface for each one; a single
        /// unknown type name makes the whole call fail.
        /// </summary>
        public static CGMSGrafikListe ladeListe() {
            CGMSGrafikListe lstCGMSGrafiken = new DatenbehaelterXml<CGMSGrafikListe, CGMSGrafik>() {
                    xmlDatei = "Grafiken.CGMSGrafiken",
                }.ladeListe();
            lstCGMSGrafiken.ForEach(x => x.setzeInterface());
            return lstCGMSGrafiken;
        }
        
        /// <summary>
        /// Looks up the record whose speicherWert equals the given value.
        /// </summary>
        public static CGMSGrafik holeOption(string wertSpeicherung) {
            CGMSGrafik opt = new DatenbehaelterXml<CGMSGrafikListe, CGMSGrafik>() {
                    xmlDatei = "Grafiken.CGMSGrafiken",
                    predictorElement = x => x.speicherWert == wertSpeicherung,
                }.ladeDatensatz();
            // A null result is returned as is, without creating an interface.
            if ((opt != null)) {
                opt.setzeInterface();
            }
            return opt;
        }
    }
    
    [CollectionDataContractAttribute(Name="optionenCGMSGrafiken", Namespace="")]
    public class CGMSGrafikListe : System.Collections.Generic.List<CGMSGrafik> {
    }
}
