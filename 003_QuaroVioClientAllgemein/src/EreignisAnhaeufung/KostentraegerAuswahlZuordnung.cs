/*
 * Carries a chosen Kostentraeger and a separate integer ID, both set after construction through
 * the properties. The ID starts at 0 and the record starts as null.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class KostentraegerAuswahlZuordnung
    {
        private Kostentraeger _kostentraeger;
        private int _ausgewaehlteID;

        public Kostentraeger kostentraeger
        {
            get { return _kostentraeger; }
            set { _kostentraeger = value; }
        }

        public int ausgewaehlteID
        {
            get { return _ausgewaehlteID; }
            set { _ausgewaehlteID = value; }
        }

        public KostentraegerAuswahlZuordnung()
        {
        }
    }
}
