using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Patiententransfer
{
    /// <summary>
    /// Liste für TransferEmpfaenger
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class TransferEmpfaengerListe : List<TransferEmpfaenger>
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public TransferEmpfaengerListe()
        {
        }
    }
}
