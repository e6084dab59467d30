/*
 * XmlSerializer mapping for one stw element, with five child elements and three attributes. The
 * class only holds text. It has no logic, and every value arrives as a string exactly as it stands
 * in the XML. Properties without an XmlAttribute mark (stwbearb, stwkor, stwo, link, stwv) are
 * read from child elements of the same name. subu, pcmod and glie are read from attributes on the
 * stw element itself. Instances sit in the stw array of ueberstw.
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
     public class stw {
         
         /// <summary>
         /// The backing fields start as null. A child element or attribute missing from the XML
         /// leaves its field null instead of empty, so readers must check for null.
         /// </summary>
         private string stwbearbField;
         
         private string stwkorField;
         
         private string stwoField;
         
         private string linkField;
         
         private string stwvField;
         
         /// <summary>
         /// This field and the two below it back XML attributes, not child elements, so they are
         /// set from attributes on the stw tag.
         /// </summary>
         private string subuField;
         
         private string pcmodField;
         
         private string glieField;
         
         /// <remarks/>
         public string stwbearb
         {
             get
             {
                 return this.stwbearbField;
             }
             set
             {
                 this.stwbearbField = value;
             }
         }
         
         /// <remarks/>
         public string stwkor
         {
             get
             {
                 return this.stwkorField;
             }
             set
             {
                 this.stwkorField = value;
             }
         }
         
         /// <remarks/>
         public string stwo
         {
             get
             {
                 return this.stwoField;
             }
             set
             {
                 this.stwoField = value;
             }
         }
         
         /// <remarks/>
         public string link
         {
             get
             {
                 return this.linkField;
             }
             set
             {
                 this.linkField = value;
             }
         }
         
         /// <remarks/>
         public string stwv
         {
             get
             {
                 return this.stwvField;
             }
             set
             {
                 this.stwvField = value;
             }
         }
         
         /// <remarks/>
         [System.Xml.Serialization.XmlAttributeAttribute()]
         public string subu
         {
             get
             {
                 return this.subuField;
             }
             set
             {
                 this.subuField = value;
             }
         }
         
         /// <remarks/>
         [System.Xml.Serialization.XmlAttributeAttribute()]
         public string pcmod
         {
             get
             {
                 return this.pcmodField;
             }
             set
             {
                 this.pcmodField = value;
             }
         }
         
         /// <remarks/>
         [System.Xml.Serialization.XmlAttributeAttribute()]
         public string glie
         {
             get
             {
                 return this.glieField;
             }
             set
             {
                 this.glieField = value;
             }
         }
         }
}
