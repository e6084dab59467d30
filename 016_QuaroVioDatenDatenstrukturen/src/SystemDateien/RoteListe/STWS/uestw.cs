/*
 * XmlSerializer mapping for the uestw element inside ueberstw, which carries three text child
 * elements and no attributes. The values are kept as raw strings with no parsing or checking. This
 * class is the single header part that sits next to the stw array in ueberstw.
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
     public class uestw {
         
         /// <summary>
         /// Each of these three fields is filled from the child element named after its property. A
         /// missing element leaves the field null.
         /// </summary>
         private string uestwbearbField;
         
         private string uestwkorField;
         
         private string uestwoField;
         
         /// <remarks/>
         public string uestwbearb
         {
             get
             {
                 return this.uestwbearbField;
             }
             set
             {
                 this.uestwbearbField = value;
             }
         }
         
         /// <remarks/>
         public string uestwkor
         {
             get
             {
                 return this.uestwkorField;
             }
             set
             {
                 this.uestwkorField = value;
             }
         }
         
         /// <remarks/>
         public string uestwo
         {
             get
             {
                 return this.uestwoField;
             }
             set
             {
                 this.uestwoField = value;
             }
         }
         }
    
}
