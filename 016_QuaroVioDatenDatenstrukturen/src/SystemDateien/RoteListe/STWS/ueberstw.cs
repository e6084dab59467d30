/*
 * XmlSerializer mapping for one ueberstw element, which pairs a single uestw child element with
 * any number of stw child elements. Together with stws and stw it forms the three-level tree stws,
 * ueberstw, then uestw and stw.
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
     public class ueberstw {
         
         /// <summary>
         /// Filled from the one uestw child element; stays null when that element is missing.
         /// </summary>
         private uestw uestwField;
         
         /// <summary>
         /// Every stw element directly under this ueberstw goes into this array in document order,
         /// with no wrapper element.
         /// </summary>
         private stw[] stwField;
         
         /// <remarks/>
         public uestw uestw
         {
             get
             {
                 return this.uestwField;
             }
             set
             {
                 this.uestwField = value;
             }
         }
         
         /// <remarks/>
         [System.Xml.Serialization.XmlElementAttribute("stw")]
         public stw[] stw
         {
             get
             {
                 return this.stwField;
             }
             set
             {
                 this.stwField = value;
             }
         }
    }

}
