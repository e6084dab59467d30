/*
 * Carries one updated EmpfaengerArzt record, which is null until it is assigned.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class EmpfaengerAktualisierung
    {
        public EmpfaengerArzt empfaengerAuswahl { get; set; }

        public EmpfaengerAktualisierung() { }
    }
}
