/*
 * Declares a type built from a WatchdogDefinitionVFP record and an edit mode; it exposes no
 * members and stores neither argument.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class WatchdogDefinitionAuswahl
    {
        public WatchdogDefinitionAuswahl(WatchdogDefinitionVFP definitionWatchdog, AuflistungenEingabemasken.modusBearbeitung modus)
        { }
    }
}
