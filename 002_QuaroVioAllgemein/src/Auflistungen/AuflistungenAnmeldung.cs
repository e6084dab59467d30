/*
 * Defines artNachricht, the two login message kinds: normal (0) and fehler (1).
 */
namespace QuaroVio.Allgemein.Auflistungen
{
    public class AuflistungenAnmeldung
    {
        public AuflistungenAnmeldung()
        {
        }

        public enum artNachricht
        {
            normal,
            fehler,
        }
    }
}
