/*
 * Carries a single Fotodokumentation record for an overview update. The constructor stores it
 * through the property without a null check, so a null record passes through unchanged.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class FotodokumentationAktualisierungUebersicht
    {
        private Fotodokumentation _fotodokumentation;

        public Fotodokumentation Fotodokumentation
        {
            get { return _fotodokumentation; }
            set { _fotodokumentation = value; }
        }

        public FotodokumentationAktualisierungUebersicht(Fotodokumentation fotodokumentation)
        {
            Fotodokumentation = fotodokumentation;
        }
    }
}
