/*
 * Declares a type built from ImportEinstellungen and an edit mode; it exposes no members and
 * stores neither argument.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class ImportEinstellungenAuswahl
    {
        public ImportEinstellungenAuswahl(ImportEinstellungen einstellungenImport, AuflistungenEingabemasken.modusBearbeitung modus)
        { }
    }
}
