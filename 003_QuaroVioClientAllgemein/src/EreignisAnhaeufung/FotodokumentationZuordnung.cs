/*
 * Pairs a chosen Fotodokumentation with a rechtsLinks side value. The only constructor requires
 * both, so every instance has a side, though the record itself may be null.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class FotodokumentationZuordnung
    {
        private Fotodokumentation _fotodokumentationAuswahl;
        /// <summary>
        /// An enum field, so it always holds a value even when the record is null.
        /// </summary>
        private AuflistungenAllgemein.rechtsLinks _rechtsLinks;

        public Fotodokumentation FotodokumentationAuswahl
        {
            get { return _fotodokumentationAuswahl; }
            set { _fotodokumentationAuswahl = value; }
        }

        public AuflistungenAllgemein.rechtsLinks RechtsLinks
        {
            get { return _rechtsLinks; }
            set { _rechtsLinks = value; }
        }

        public FotodokumentationZuordnung(Fotodokumentation fotodoku, AuflistungenAllgemein.rechtsLinks rechtsLinks)
        {
            this.FotodokumentationAuswahl = fotodoku;
            RechtsLinks = rechtsLinks;
        }
    }
}
