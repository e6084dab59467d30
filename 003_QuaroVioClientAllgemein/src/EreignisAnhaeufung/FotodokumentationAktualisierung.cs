/*
 * Carries a FotodokumentationListe after an update. The constructor routes the list through the
 * property, which stores the reference itself, so later changes to the list are seen by every
 * holder.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class FotodokumentationAktualisierung
    {
        private FotodokumentationListe _lstFotodokumentation;

        public FotodokumentationListe LstFotodokumentation
        {
            get { return _lstFotodokumentation; }
            set { _lstFotodokumentation = value; }
        }

        public FotodokumentationAktualisierung(FotodokumentationListe lstFotodokumentation)
        {
            LstFotodokumentation = lstFotodokumentation;
        }
    }
}
