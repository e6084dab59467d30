/*
 * Pairs a Serienbriefvorlage record with the edit mode it is opened in. The constructor stores
 * both through the properties, and the record setter keeps the reference without copying or
 * checking it.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.Serienbriefe;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class MemofeldSerienbriefBearbeiten
    {
        private Serienbriefvorlage _datensatz;

        public Serienbriefvorlage Datensatz
        {
            get { return _datensatz; }
            set { _datensatz = value; }
        }

        public AuflistungenEingabemasken.modusBearbeitung ModusBearbeitung { get; set; }

        public MemofeldSerienbriefBearbeiten(Serienbriefvorlage vorlage, AuflistungenEingabemasken.modusBearbeitung modusBearbeitung)
        {
            Datensatz = vorlage;
            ModusBearbeitung = modusBearbeitung;
        }
    }
}
