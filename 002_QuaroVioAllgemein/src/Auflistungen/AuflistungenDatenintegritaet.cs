/*
 * Defines the Erfolgsmeldung outcomes; Unbekannt is 0, so a default reads as unknown, not success.
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenDatenintegritaet
    {
        public AuflistungenDatenintegritaet()
        {
        }

        public enum Erfolgsmeldung
        {
            Unbekannt,
            Erfolg,
            Abbruch,
            Fehler,
        }
    }
}
