using QuaroVio.Allgemein.Funktionen;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace QuaroVio.Daten.Datenstrukturen.SystemDateien.PatientengruppeFreiWaehlbar
{
    /// <summary>
    /// Gefundene Datensätze der frei wählbaren Patientengruppe
    /// </summary>
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class PatientengruppeDatensatzListe : List<PatientengruppeDatensatz>
    {
        /// <summary>
        /// Patientennummern der Datensätze (Standardfeld wbPatientennummer) kommagetrennt, wie
        /// Stamm.ladePatientengruppe sie erwartet
        /// </summary>
        public string listePatienten()
        {
            string bezeichnungPatientennummer = SprachDateien.ladeZeichenKetten("wbPatientennummer");

            return string.Join(",", this.Select(x => x[bezeichnungPatientennummer]));
        }
    }
}
