/*
 * Chart event source for the insulin type, with its event type fixed in the constructor for the
 * shared base.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenGrafiken;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken.Ereignisse
{
    public class GrafikEreignisArtInsulin : GrafikEreignisBasis
    {
        public GrafikEreignisArtInsulin()
        {
            this.typ = GrafikEreignisTyp.ArtInsulin;
        }

        public override void ladeEvents(int patNummer)
        {
        }
    }
}
