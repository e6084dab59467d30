/*
 * Pairs a GrafikProfil record with the mode it is opened in for editing. The constructor sets both
 * values through their properties, and the setter stores the record without validation or change
 * notification.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Grafiken;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class GrafikProfilAuswahl
    {
        private GrafikProfil _datensatz;
        public GrafikProfil Datensatz
        {
            get { return _datensatz; }
            set
            { _datensatz = value; }
        }

        public AuflistungenEingabemasken.modusBearbeitung artAufruf { get; set; }

        public GrafikProfilAuswahl(GrafikProfil grafikProfil, AuflistungenEingabemasken.modusBearbeitung modus)
        {
            Datensatz = grafikProfil;
            artAufruf = modus;
        }
    }
}
