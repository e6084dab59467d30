/*
 * Pairs a ZusammenfassungProfil record with the edit mode it is opened in, in the same shape as
 * GrafikProfilAuswahl. The constructor assigns both values through the properties, and the record
 * setter stores the reference unchanged, so a null record passes through.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Zusammenfassung;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class ZusammenfassungProfilAuswahl
    {
        private ZusammenfassungProfil _datensatz;
        public ZusammenfassungProfil Datensatz
            {
                get { return _datensatz; }
                set
                { _datensatz = value; }
            }
        public AuflistungenEingabemasken.modusBearbeitung artAufruf { get; set; }

        public ZusammenfassungProfilAuswahl(ZusammenfassungProfil zusammenfassungProfil, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            Datensatz = zusammenfassungProfil;
            artAufruf = modus;
        }
    }
}
