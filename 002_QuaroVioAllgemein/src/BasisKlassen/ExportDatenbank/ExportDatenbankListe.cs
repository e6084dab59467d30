/*
 * Serializable list of export entries of the listed subtypes, with filtering by exact type and
 * sorting by display name.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaroVio.Allgemein.BasisKlassen.ExportDatenbank
{
    [System.Runtime.Serialization.CollectionDataContract]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankBasis))]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankCGM))]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankEigeneMaske))]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankPatientendaten))]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankStatistik))]
    [System.Runtime.Serialization.KnownType(typeof(ExportDatenbankSystem))]
    public class ExportDatenbankListe : List<ExportDatenbankBasis>
    {
        public List<ExportDatenbankBasis> FiltereDatentyp(System.Type typ)
        {
            // Matches the exact runtime type only, so subclasses of typ are not included.
            return this.Where(x => x.GetType().Equals(typ)).ToList();
        }

        public void SortiereDateinameAnzeige()
        {
            // Uses a culture-aware string comparison. A null display name on the left side, such
            // as an unnamed CGM entry, throws.
            Sort((a, b) => a.DateinameAnzeige.CompareTo(b.DateinameAnzeige));
        }
    }
}
