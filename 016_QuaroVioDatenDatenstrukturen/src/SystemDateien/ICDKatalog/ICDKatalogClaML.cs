using System.Xml.Serialization;

// Klassen des ICD-10-Katalogs im ClaML-Format (Classification Markup Language), in die der Client den
// Katalog der Ressourcen einliest (VmICDKatalog). Nur die Elemente und Attribute, die der Client liest;
// Elemente, die hier nicht stehen, überspringt der XmlSerializer.
namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.ICDKatalog
{
    /// <summary>
    /// Wurzel des Katalogs
    /// </summary>
    [XmlRoot("ClaML", Namespace = "")]
    public class ClaML
    {
        [XmlElement("Title")]
        public Title Title { get; set; }

        [XmlElement("Class")]
        public Class[] Class { get; set; }
    }

    /// <summary>
    /// Titel des Katalogs mit Name und Version
    /// </summary>
    public class Title
    {
        [XmlAttribute("name")]
        public string name { get; set; }

        [XmlAttribute("version")]
        public string version { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// Eintrag des Katalogs: Kapitel, Block oder Kategorie (kind)
    /// </summary>
    public class Class
    {
        [XmlAttribute("code")]
        public string code { get; set; }

        [XmlAttribute("kind")]
        public string kind { get; set; }

        [XmlElement("SubClass")]
        public SubClass[] SubClass { get; set; }

        [XmlElement("Rubric")]
        public Rubric[] Rubric { get; set; }
    }

    /// <summary>
    /// Verweis auf einen untergeordneten Eintrag
    /// </summary>
    public class SubClass
    {
        [XmlAttribute("code")]
        public string code { get; set; }
    }

    /// <summary>
    /// Rubrik eines Eintrags (Bezeichnung, Inklusiva, Exklusiva, Hinweise …) nach ihrer Art (kind)
    /// </summary>
    public class Rubric
    {
        [XmlAttribute("kind")]
        public string kind { get; set; }

        [XmlElement("Label")]
        public Label[] Label { get; set; }
    }

    /// <summary>
    /// Text einer Rubrik; Absätze stehen in Items
    /// </summary>
    public class Label
    {
        [XmlElement("Para", typeof(Para))]
        public object[] Items { get; set; }

        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>
    /// Absatz im Text einer Rubrik
    /// </summary>
    public class Para
    {
        [XmlText]
        public string[] Text { get; set; }
    }
}
