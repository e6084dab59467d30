/*
 * Declares three choice enums for XML serialization of the Rote Liste preparation data.
 * XmlSerializer maps each member by its name, so the names must match the XML element names
 * exactly. IncludeInSchema=false keeps the enums out of generated schemas.
 */
using System;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps
{
    /// <summary>
    /// The only variant with the Trim forms of KontraIndiziert and StrengeIndStellung, twelve
    /// members in total.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="", IncludeInSchema=false)]
    public enum ItemsChoiceType
    {
        
        KontraIndiziert,
        
        KontraIndiziertTrim,
        
        StrengeIndStellung,
        
        StrengeIndStellungTrim,
        
        gross,
        
        halbfett,
        
        hoch,
        
        kursiv,
        
        sortaus,
        
        sortein,
        
        tief,
        
        uline,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        KontraIndiziert,
        
        StrengeIndStellung,
        
        gross,
        
        halbfett,
        
        hoch,
        
        kursiv,
        
        sortaus,
        
        sortein,
        
        tief,
        
        uline,
    }
    
    /// <summary>
    /// Holds the same ten members in the same order as ItemsChoiceType1.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlType(Namespace="", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        KontraIndiziert,
        
        StrengeIndStellung,
        
        gross,
        
        halbfett,
        
        hoch,
        
        kursiv,
        
        sortaus,
        
        sortein,
        
        tief,
        
        uline,
    }
}
