/*
 * Carries how the form-letter overview is called up, plus an optional print selection. The
 * one-argument constructor sets serienbriefAuswahl to null, and the two-argument one takes it from
 * the caller.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Client.Allgemein.BasisKlassen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class SerienbriefeVerwaltungAuswahl
    {
        private AuflistungenSuche.artAufrufUebersicht _artAufruf;
        private DruckAuswahlBasis _serienbriefAuswahl;

        public AuflistungenSuche.artAufrufUebersicht artAufruf
        {
            get { return _artAufruf; }
            set { _artAufruf = value; }
        }

        public DruckAuswahlBasis serienbriefAuswahl
        {
            get { return _serienbriefAuswahl; }
            set { _serienbriefAuswahl = value; }
        }

        public SerienbriefeVerwaltungAuswahl(AuflistungenSuche.artAufrufUebersicht artAufrufSerienbrief)
        {
            this.artAufruf = artAufrufSerienbrief;
            // This matches the field default; readers must treat a null serienbriefAuswahl as no
            // selection.
            serienbriefAuswahl = null;
        }

        public SerienbriefeVerwaltungAuswahl(AuflistungenSuche.artAufrufUebersicht artAufrufSerienbrief, DruckAuswahlBasis druckAuswahl)
        {
            this.artAufruf = artAufrufSerienbrief;
            serienbriefAuswahl = druckAuswahl;
        }
    }
}
