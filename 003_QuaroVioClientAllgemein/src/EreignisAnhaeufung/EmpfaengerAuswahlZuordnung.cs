/*
 * Carries a chosen EmpfaengerArzt together with a separate integer ID; the two values are set
 * independently.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten;
using QuaroVio.Allgemein.Auflistungen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class EmpfaengerAuswahlZuordnung
    {
        public EmpfaengerArzt empfaengerAuswahl { get; set; }
        public int empfaengerAuswahlID { get; set; }
    }
}
