/*
 * Carries an updated VerwandtePatient record and the call mode, both set after parameterless
 * construction.
 */
using QuaroVio.Allgemein.Auflistungen;
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class VerwandterAktualisierung
    {
        public VerwandtePatient verwandterBeziehung { get; set; }
        public AuflistungenEingabemasken.modusAufruf modusAufruf { get; set; }
    }
}
