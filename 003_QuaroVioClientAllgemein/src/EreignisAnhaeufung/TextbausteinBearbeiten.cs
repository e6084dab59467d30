/*
 * Pairs a Textbaustein record with the edit mode it is opened in, in the same shape as
 * MemofeldSerienbriefBearbeiten. The constructor stores both through the properties without
 * checks.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class TextbausteinBearbeiten
    {
        private Textbaustein _datensatz;
        public Textbaustein Datensatz
        {
            get { return _datensatz; }
            set { _datensatz = value; }
        }

        public AuflistungenEingabemasken.modusBearbeitung ModusBearbeitung { get; set; }

        public TextbausteinBearbeiten(Textbaustein textbaustein, AuflistungenEingabemasken.modusBearbeitung modusBearbeitung)
        {
            Datensatz = textbaustein;
            ModusBearbeitung = modusBearbeitung;
        }
    }
}
