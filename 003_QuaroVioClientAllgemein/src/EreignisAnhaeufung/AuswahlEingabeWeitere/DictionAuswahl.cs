/*
 * Declares a type built from a Diction record and an edit mode; it exposes no members.
 */
using QuaroVio.Daten.Datenstrukturen.SystemDateien;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class DictionAuswahl
    {
        public DictionAuswahl(Diction diction, AuflistungenEingabemasken.modusBearbeitung modus)
        {

        }
    }
}
