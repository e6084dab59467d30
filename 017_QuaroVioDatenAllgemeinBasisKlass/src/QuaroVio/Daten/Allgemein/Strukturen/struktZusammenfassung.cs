using static QuaroVio.Allgemein.Auflistungen.AuflistungenZusammenfassung;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Auswahl einer Zusammenfassung (Menü → Druck): Art der Ausgabe und gewähltes Profil
    /// </summary>
    public struct struktZusammenfassung
    {
        public zusammenfassungArtAusgabe artAusgabe { get; set; }

        /// <summary>
        /// Id des Zusammenfassungsprofils (ZusammenfassungProfil.ladeProfil, ZusammenfassungFeldVFP.ladeFelder)
        /// </summary>
        public int profil { get; set; }
    }
}
