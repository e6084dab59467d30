using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    /// <summary>
    /// Liste auf der eine Vielzahl der Patientendaten liegen.
    /// Eigene Liste, um daraus leichter eine Serialisierung zu erstellen.
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class EmpfaengerPatientListe : List<EmpfaengerPatient>
    {
        /// <summary>
        /// Parameterloser Konstruktor.
        /// </summary>
        public EmpfaengerPatientListe() : base() { }
    }
}
