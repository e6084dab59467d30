using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Watchdog
{
    /// <summary>
    /// Liste der Patienten für die Watchdog-Prüfung
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class WatchdogPruefungPatientenliste : List<WatchdogPruefungPatient> { }
}
