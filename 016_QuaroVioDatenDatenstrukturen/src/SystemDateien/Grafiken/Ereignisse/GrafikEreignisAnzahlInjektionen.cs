/*
 * Chart event source for the insulin injection count, with its event type fixed in the constructor
 * for the shared base.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken.Ereignisse
{
    public class GrafikEreignisAnzahlInjektionen : GrafikEreignisBasis
    {
        public GrafikEreignisAnzahlInjektionen()
        {
            typ = GrafikEreignisTyp.AnzahlInjektionen;
        }

        public override void ladeEvents(int patNummer)
        {
        }
    }
}
