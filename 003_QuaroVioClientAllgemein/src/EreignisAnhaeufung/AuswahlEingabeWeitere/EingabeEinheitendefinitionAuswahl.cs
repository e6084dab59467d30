/*
 * Pairs a unit definition with an edit mode. The constructor takes the concrete
 * Einheitendefinition but stores it in a property typed as IDatumAuswahlSonstige, so readers see
 * only that interface.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class EingabeEinheitendefinitionAuswahl
    {
        public IDatumAuswahlSonstige Datensatz { get; set; }
        public AuflistungenEingabemasken.modusBearbeitung modus { get; set; }

        public EingabeEinheitendefinitionAuswahl(Daten.Datenstrukturen.SystemDateien.Einheitendef.Einheitendefinition datensatz, AuflistungenEingabemasken.modusBearbeitung aufrufModus)
        {
            Datensatz = datensatz;
            modus = aufrufModus;
        }
    }
}
