/*
 * Chart event source for training sessions, with its event type fixed in the constructor for the
 * shared base.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken.Ereignisse
{
    public class GrafikEreignisSchulung : GrafikEreignisBasis
    {
        public GrafikEreignisSchulung()
        {
            typ = GrafikEreignisTyp.Schulung;
        }

        public override void ladeEvents(int patNummer)
        {
        }
    }
}
