/*
 * Declares enums for XML serialization of the Rote Liste sign data: the list numbering style, a
 * two-column flag, and ordered versus unordered lists.
 */
using System;
using System.Xml.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Signs
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="")]
    public enum listeZaehlung {
        
        arabisch,
        
        roemischgross,
        
        roemischklein,
        
        alphaklein,
        
        alphagross,
    }
    
    /// <summary>
    /// J, N, j and n are separate members, so both letter cases deserialize, while any other text
    /// fails.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="")]
    public enum ssklZwei_spaltig {
        
        J,
        
        N,
        
        j,
        
        n,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="")]
    public enum listeTyp {
        
        geordnet,
        
        ungeordnet,
    }
}
