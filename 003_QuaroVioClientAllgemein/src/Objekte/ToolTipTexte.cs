namespace QuaroVio.Client.Allgemein.Objekte
{
    /// <summary>
    /// Texte eines mehrzeiligen ToolTips: eine Überschrift und bis zu vier Textzeilen.
    /// </summary>
    public class ToolTipTexte
    {
        public string ueberschrift { get; set; }

        public string text1 { get; set; }

        public string text2 { get; set; }

        public string text3 { get; set; }

        public string text4 { get; set; }
    }
}
