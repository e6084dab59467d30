/*
 * Carries the Kostentraeger assigned to a patient. The empty constructor leaves the field null, so
 * readers must check for null before using kostentraegerZugeordnet.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class KostentraegerAuswahlZuPatient
    {
        private Kostentraeger _kostentraegerZugeordnet;

        public Kostentraeger kostentraegerZugeordnet
        {
            get { return _kostentraegerZugeordnet; }
            set { _kostentraegerZugeordnet = value; }
        }

        public KostentraegerAuswahlZuPatient()
        {
        }
    }
}
