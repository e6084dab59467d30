/*
 * Carries two separate VerwandtePatient records and a call mode. No constructor sets them, so both
 * records start as null.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class PatientZuordnungVerwandter
    {
        public VerwandtePatient zugeordnteterDPVPatient { get; set; }
        public VerwandtePatient verwandterBeziehung { get; set; }
        public AuflistungenEingabemasken.modusAufruf modusAufruf { get; set; }
    }
}
