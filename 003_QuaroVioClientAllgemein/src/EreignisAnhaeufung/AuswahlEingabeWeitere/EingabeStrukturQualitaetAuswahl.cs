/*
 * Bundles a Strukturqualitaet record with a processing mode in one object; the constructor stores
 * both as given, without checks.
 */
using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.SonstigeDaten.Strukturqualitaet;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class EingabeStrukturQualitaetAuswahl
    {
        /// <summary>
        /// Typed as the interface rather than Strukturqualitaet, so a later assignment may store
        /// any IDatumAuswahlSonstige here.
        /// </summary>
        public IDatumAuswahlSonstige Datensatz { get; set; }

        public modusBearbeitung modus { get; set; }

        public EingabeStrukturQualitaetAuswahl(Strukturqualitaet datensatz, modusBearbeitung aufrufModus)
        {
            Datensatz = datensatz;
            modus = aufrufModus;
        }
    }
}
