using static QuaroVio.Allgemein.Auflistungen.AuflistungenExport;
using static QuaroVio.Allgemein.Auflistungen.AuflistungenExportEigeneAuswertungen;

namespace QuaroVio.Daten.Allgemein.Strukturen
{
    /// <summary>
    /// Auswahl eines Exports eigener Auswertungen (Menü → Eigene Auswertungen): Dateiformat und ob
    /// pseudonymisiert exportiert wird
    /// </summary>
    public struct struktExportEigeneAuswertungen
    {
        public exportDateiFormat dateiFormat { get; set; }

        public exportEigeneAuswertungenArt artExport { get; set; }
    }
}
