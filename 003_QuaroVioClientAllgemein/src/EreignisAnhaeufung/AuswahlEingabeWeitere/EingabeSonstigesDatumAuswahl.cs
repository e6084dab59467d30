/*
 * Bundles an IDatumAuswahlSonstige record with a processing mode in one object; the constructor
 * stores both unchanged without checks, and both remain settable afterwards.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class EingabeSonstigesDatumAuswahl
    {
        public IDatumAuswahlSonstige Datensatz { get; set; }

        public modusBearbeitung  modus { get; set; }

        public EingabeSonstigesDatumAuswahl(IDatumAuswahlSonstige datensatz,modusBearbeitung aufrufModus) 
        { 
          Datensatz = datensatz;
          modus = aufrufModus;  
        }

    }
}
