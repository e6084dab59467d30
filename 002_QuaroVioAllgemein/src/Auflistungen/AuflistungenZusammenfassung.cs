/*
 * Nests two enums in an empty class. zusammenfassungArtAusgabe uses explicit values 1 to 3, so its
 * default value 0 matches no member. zusammenfassungWeitere starts at 0 with urinalbumin.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenZusammenfassung
    {
        public AuflistungenZusammenfassung ()
        {
            
        }

        public enum zusammenfassungArtAusgabe
        {
            eineSeite = 1,
            komplett = 2,
            /// <summary>
            /// Zusammenfassung mit den Angaben zur Manifestation
            /// </summary>
            manifestation = 3
        }

        public enum zusammenfassungWeitere
        {
            urinalbumin,
            augenuntersuchung,
            langzeitblutdruck,
            messgeraetpruefung
        }
    }
}
