/*
 * Carries a single artDdgAnerkennung value, which starts at the enum's zero value.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class DdgAnerkennungAuswahl
    {
        public AuflistungenDdgAnerkennung.artDdgAnerkennung ddgArtAnerkennung { get; set; }
    }
}
