/*
 * Typed list of Leber records, serialized as VFPData, that converts implicitly to a base-typed
 * list for code expecting BasisUntersuchungsdatenPatient.
 */
using QuaroVio.Daten.Allgemein.BasisKlassen;
using System.Collections.Generic;
using System.Runtime.Serialization;

#nullable disable

namespace QuaroVio.Daten.Datenstrukturen.Patientendaten.Listen
{
    [CollectionDataContract(Name = "VFPData", Namespace = "")]
    public class LeberListe : List<Leber>
    {
        public LeberListe()
        { }

        /// <summary>
        /// Builds a separate list, so adding to or removing from the result leaves this list
        /// unchanged.
        /// </summary>
        public static implicit operator List<BasisUntersuchungsdatenPatient>(LeberListe listeDaten)
        {
            List<BasisUntersuchungsdatenPatient> lstErgebnis = new List<BasisUntersuchungsdatenPatient>();
            lstErgebnis.AddRange(listeDaten);
            return lstErgebnis;
        }
    }
}
