/*
 * Carries the EmpfaengerArztListe assigned to a patient; it is null until set.
 */
using QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen;

namespace QuaroVio.Client.Allgemein.EreignisAnhaeufung
{
    public class EmpfaengerAuswahlZuPatient
    {
        public EmpfaengerArztListe lstZugeordneteEmpfaenger { get; set; }
    }
}
