/*
 * Carries a custom mask record through an edit: the record, the call mode, the list of existing
 * table names, and two flags telling whether the mask was edited and whether it should be saved.
 */
using QuaroVio.Allgemein.BasisKlassen.Strukturen;
using QuaroVio.Daten.Datenstrukturen.SystemDateien.EigeneMasken;
using System.Collections.Generic;

using static QuaroVio.Allgemein.Auflistungen.AuflistungenEingabemasken;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung.AuswahlEingabeWeitere
{
    public class EigeneMaskeAktualisierung
    {
        public EigeneMaske Datensatz { get; set; }

        public bool wurdeMaskeBearbeitet { get; set; }

        public bool eigeneMaskeSpeichern { get; set; }

        public modusBearbeitung artAufruf { get; set; }

        public List<string> listeBestehendeTabellennamen { get; set; }

        public EigeneMaskeAktualisierung(EigeneMaske maskeBearbeitung, modusBearbeitung aufrufMaske, List<string> tabellennamenBestehend)
        {
            Datensatz = maskeBearbeitung;
            artAufruf = aufrufMaske;
            // Set to false explicitly; eigeneMaskeSpeichern keeps its default of false.
            wurdeMaskeBearbeitet = false;
            listeBestehendeTabellennamen = tabellennamenBestehend;
        }
    }
}
