using System.Xml.Serialization;

// Klassen der Rote-Liste-Dateien (Gliederung, Präparate, Stoffe), in die der Client die Einträge der
// Ressourcen einliest (Baum der Rote-Liste-Auswahl). Nur die Elemente und Attribute, die der Client liest;
// Kennungen (Codes, Nummern) sind Attribute wie scod und awbcod, die der Client auch über XDocument liest.
// Elemente, die hier nicht stehen, überspringt der XmlSerializer.

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Glieder
{
    /// <summary>
    /// Hauptgruppe der Gliederung mit ihren Untergruppen
    /// </summary>
    [XmlRoot("hauptglied", Namespace = "")]
    public class hauptglied
    {
        [XmlAttribute("ghgl")]
        public string ghgl { get; set; }

        [XmlElement("gtxt")]
        public string gtxt { get; set; }

        [XmlElement("glied")]
        public glied[] glied { get; set; }
    }

    /// <summary>
    /// Untergruppe der Gliederung
    /// </summary>
    public class glied
    {
        [XmlElement("gugl")]
        public gugl gugl { get; set; }

        [XmlElement("gugtxt")]
        public gugtxt gugtxt { get; set; }
    }

    /// <summary>
    /// Schlüssel der Untergruppe
    /// </summary>
    public class gugl
    {
        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>
    /// Bezeichnung der Untergruppe
    /// </summary>
    public class gugtxt
    {
        [XmlText]
        public string[] Text { get; set; }
    }
}

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Praeps
{
    /// <summary>
    /// Präparat
    /// </summary>
    [XmlRoot("praep", Namespace = "")]
    public class praep
    {
        [XmlAttribute("num")]
        public string num { get; set; }

        [XmlElement("nam")]
        public nam nam { get; set; }

        [XmlElement("darreich")]
        public darreich[] darreich { get; set; }
    }

    /// <summary>
    /// Name des Präparats
    /// </summary>
    public class nam
    {
        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>
    /// Darreichungsform des Präparats; mp = "J" kennzeichnet ein Medizinprodukt
    /// </summary>
    public class darreich
    {
        [XmlAttribute("mp")]
        public string mp { get; set; }

        [XmlAttribute("atc")]
        public string atc { get; set; }

        [XmlElement("zusammen")]
        public zusammen[] zusammen { get; set; }
    }

    /// <summary>
    /// Zusammensetzung einer Darreichungsform
    /// </summary>
    public class zusammen
    {
        [XmlElement("awbest")]
        public awbest[] awbest { get; set; }

        [XmlElement("mpbest")]
        public mpbest[] mpbest { get; set; }
    }

    /// <summary>
    /// Bestandteil eines Arzneimittels
    /// </summary>
    public class awbest
    {
        [XmlElement("awb")]
        public awb awb { get; set; }
    }

    /// <summary>
    /// Wirkstoff eines Bestandteils mit dem Stoffschlüssel
    /// </summary>
    public class awb
    {
        [XmlAttribute("awbcod")]
        public string awbcod { get; set; }
    }

    /// <summary>
    /// Bestandteil eines Medizinprodukts
    /// </summary>
    public class mpbest
    {
        [XmlElement("mpb")]
        public mpb mpb { get; set; }
    }

    /// <summary>
    /// Stoff eines Medizinprodukt-Bestandteils mit dem Stoffschlüssel
    /// </summary>
    public class mpb
    {
        [XmlAttribute("mpbcod")]
        public string mpbcod { get; set; }
    }
}

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.RoteListe.Stoffe
{
    /// <summary>
    /// Stoff (Wirkstoff) mit Schlüssel und Bezeichnungen
    /// </summary>
    [XmlRoot("stoff", Namespace = "")]
    public class stoff
    {
        [XmlAttribute("scod")]
        public string scod { get; set; }

        [XmlElement("sinda")]
        public sinda sinda { get; set; }

        [XmlElement("skb")]
        public skb skb { get; set; }
    }

    /// <summary>
    /// Bezeichnung des Stoffs
    /// </summary>
    public class sinda
    {
        [XmlText]
        public string[] Text { get; set; }
    }

    /// <summary>
    /// Kurzbezeichnung des Stoffs
    /// </summary>
    public class skb
    {
        [XmlText]
        public string[] Text { get; set; }
    }
}
