/*
 * Carries how an overview is called up and which text-module category applies. The one-argument
 * constructor chains to the two-argument one with the category Alle, so both constructors always
 * set both values.
 */
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class AufrufTextbausteine
    {
        private AuflistungenSuche.artAufrufUebersicht _artAufruf;
        private AuflistungenEingabemasken.TextbausteineKategorie _kategorie;

        public AuflistungenSuche.artAufrufUebersicht artAufruf
        {
            get { return _artAufruf; }
            set { _artAufruf = value; }
        }

        public AuflistungenEingabemasken.TextbausteineKategorie kategorie
        {
            get { return _kategorie; }
            set { _kategorie = value; }
        }

        /// <summary>
        /// Example: new AufrufTextbausteine(x) ends with artAufruf x and kategorie Alle.
        /// </summary>
        public AufrufTextbausteine(AuflistungenSuche.artAufrufUebersicht artAufrufTBS)
            : this(artAufrufTBS, AuflistungenEingabemasken.TextbausteineKategorie.Alle) { }

        public AufrufTextbausteine(AuflistungenSuche.artAufrufUebersicht artAufrufTBS, AuflistungenEingabemasken.TextbausteineKategorie tbskat)
        {
            kategorie = tbskat;
            artAufruf = artAufrufTBS;
        }
    }
}
