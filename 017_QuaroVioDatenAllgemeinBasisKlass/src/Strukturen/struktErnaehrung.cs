namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Eine Mahlzeit der empfohlenen Ernährung (Übersicht und Arztbrief der Insulintherapien)
    /// </summary>
    public struct struktErnaehrung
    {
        public struktErnaehrung(string mahlzeit, string mahlzeitKurz, double ernaehrung)
            : this()
        {
            this.mahlzeit = mahlzeit;
            this.mahlzeitKurz = mahlzeitKurz;
            this.ernaehrung = ernaehrung;
        }

        public string mahlzeit { get; set; }

        public string mahlzeitKurz { get; set; }

        public double ernaehrung { get; set; }
    }
}
