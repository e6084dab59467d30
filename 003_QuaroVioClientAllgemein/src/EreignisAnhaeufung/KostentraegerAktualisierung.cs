/*
 * Carries one updated Kostentraeger record. The parameterless constructor leaves it null, so a
 * sender must set kostentraegerAuswahl before passing the object on.
 */
using QuaroVio.Daten.Allgemein.BasisKlassen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class KostentraegerAktualisierung
    {
        private Kostentraeger _kostentraegerAuswahl;

        public Kostentraeger kostentraegerAuswahl
        {
            get { return _kostentraegerAuswahl; }
            set { _kostentraegerAuswahl = value; }
        }

        public KostentraegerAktualisierung()
        {
        }
    }
}
